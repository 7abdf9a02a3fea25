namespace PELDALIX.FormC1.SyatemMaintain
{
    partial class EE_BrokerContact
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EE_BrokerContact
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "EE_BrokerContact";
            this.Text = "自營商聯絡人";
            this.Load += new System.EventHandler(this.EE_BrokerContact_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
