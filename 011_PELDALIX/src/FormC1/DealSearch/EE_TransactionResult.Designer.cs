namespace PELDALIX.FormC1.DealSearch
{
    partial class EE_TransactionResult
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
            // EE_TransactionResult
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "EE_TransactionResult";
            this.Text = "成交回報";
            this.Load += new System.EventHandler(this.EE_TransactionResult_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
