namespace PELDALIX.FormC1.SyatemMaintain
{
    partial class EE_StockContact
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
            // EE_StockContact
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "EE_StockContact";
            this.Text = "證券商聯絡人";
            this.Load += new System.EventHandler(this.EE_StockContact_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
