namespace PELDALIX.FormC1.FileF
{
    partial class EE_Proxy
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_ProxyHost = new System.Windows.Forms.TextBox();
            this.txt_ProxyPort = new System.Windows.Forms.TextBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Proxy 位址";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Proxy 埠號";
            // 
            // txt_ProxyHost
            // 
            this.txt_ProxyHost.Location = new System.Drawing.Point(120, 12);
            this.txt_ProxyHost.Name = "txt_ProxyHost";
            this.txt_ProxyHost.Size = new System.Drawing.Size(180, 22);
            // 
            // txt_ProxyPort
            // 
            this.txt_ProxyPort.Location = new System.Drawing.Point(120, 42);
            this.txt_ProxyPort.Name = "txt_ProxyPort";
            this.txt_ProxyPort.Size = new System.Drawing.Size(180, 22);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(120, 80);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(85, 28);
            this.Btn_Save.Text = "存檔";
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(215, 80);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(85, 28);
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // EE_Proxy
            // 
            this.ClientSize = new System.Drawing.Size(320, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_ProxyHost);
            this.Controls.Add(this.txt_ProxyPort);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EE_Proxy";
            this.Text = "Proxy設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_ProxyHost;
        private System.Windows.Forms.TextBox txt_ProxyPort;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
