namespace PELDALIX.FormC1.Quotations
{
    partial class EE_Market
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
            // EE_Market
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "EE_Market";
            this.Text = "市場交易概況";
            this.Load += new System.EventHandler(this.EE_Market_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
