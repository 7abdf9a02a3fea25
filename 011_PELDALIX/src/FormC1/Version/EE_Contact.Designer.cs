namespace PELDALIX.FormC1.Version
{
    partial class EE_Contact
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
            this.lb_Version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Version
            // 
            this.lb_Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EE_Contact
            // 
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.Controls.Add(this.lb_Version);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EE_Contact";
            this.Text = "版本";
            this.Load += new System.EventHandler(this.EE_Contact_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lb_Version;
    }
}
