namespace PELDALIX.FormC1.FileF
{
    partial class EE_FixSetup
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_SenderCompID = new System.Windows.Forms.TextBox();
            this.txt_FileSenderCompID = new System.Windows.Forms.TextBox();
            this.txt_SocketConnectHost = new System.Windows.Forms.TextBox();
            this.txt_SocketConnectPort = new System.Windows.Forms.TextBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(130, 20);
            this.label1.Text = "SenderCompID";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Size = new System.Drawing.Size(130, 20);
            this.label2.Text = "FileSenderCompID";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.Text = "主機位址";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.Text = "主機埠號";
            // 
            // txt_SenderCompID
            // 
            this.txt_SenderCompID.Location = new System.Drawing.Point(150, 12);
            this.txt_SenderCompID.Name = "txt_SenderCompID";
            this.txt_SenderCompID.Size = new System.Drawing.Size(180, 22);
            // 
            // txt_FileSenderCompID
            // 
            this.txt_FileSenderCompID.Location = new System.Drawing.Point(150, 42);
            this.txt_FileSenderCompID.Name = "txt_FileSenderCompID";
            this.txt_FileSenderCompID.Size = new System.Drawing.Size(180, 22);
            // 
            // txt_SocketConnectHost
            // 
            this.txt_SocketConnectHost.Location = new System.Drawing.Point(150, 72);
            this.txt_SocketConnectHost.Name = "txt_SocketConnectHost";
            this.txt_SocketConnectHost.Size = new System.Drawing.Size(180, 22);
            // 
            // txt_SocketConnectPort
            // 
            this.txt_SocketConnectPort.Location = new System.Drawing.Point(150, 102);
            this.txt_SocketConnectPort.Name = "txt_SocketConnectPort";
            this.txt_SocketConnectPort.Size = new System.Drawing.Size(180, 22);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(150, 140);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(85, 28);
            this.Btn_Save.Text = "存檔";
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(245, 140);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(85, 28);
            this.Btn_Cancel.Text = "取消";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // EE_FixSetup
            // 
            this.ClientSize = new System.Drawing.Size(350, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_SenderCompID);
            this.Controls.Add(this.txt_FileSenderCompID);
            this.Controls.Add(this.txt_SocketConnectHost);
            this.Controls.Add(this.txt_SocketConnectPort);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EE_FixSetup";
            this.Text = "FIX連線設定";
            this.Load += new System.EventHandler(this.EE_FixSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_SenderCompID;
        private System.Windows.Forms.TextBox txt_FileSenderCompID;
        private System.Windows.Forms.TextBox txt_SocketConnectHost;
        private System.Windows.Forms.TextBox txt_SocketConnectPort;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
