namespace PELDALIX.FormC1.MarketMaking
{
    partial class EE_Quotation_2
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
            // EE_Quotation_2
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Name = "EE_Quotation_2";
            this.Text = "報價檢查";
            this.Load += new System.EventHandler(this.EE_Quotation_2_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
