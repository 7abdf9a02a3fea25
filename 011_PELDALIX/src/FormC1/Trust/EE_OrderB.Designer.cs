namespace PELDALIX.FormC1.Trust
{
    partial class EE_OrderB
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
            this.Btn_Export = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Btn_Export
            // 
            this.Btn_Export.Dock = System.Windows.Forms.DockStyle.Top;
            this.Btn_Export.Name = "Btn_Export";
            this.Btn_Export.Size = new System.Drawing.Size(700, 30);
            this.Btn_Export.Text = "匯出檔案";
            this.Btn_Export.Click += new System.EventHandler(this.Btn_Export_Click);
            // 
            // EE_OrderB
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.Btn_Export);
            this.Name = "EE_OrderB";
            this.Text = "議價多檔";
            this.Load += new System.EventHandler(this.EE_OrderB_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button Btn_Export;
    }
}
