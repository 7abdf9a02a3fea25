namespace PELDALIX.FormC1.FileF
{
    partial class EE_Login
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
            this.txt_ID = new System.Windows.Forms.TextBox();
            this.txt_Pwd = new System.Windows.Forms.TextBox();
            this.Btn_Login = new System.Windows.Forms.Button();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "使用者代號";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 52);
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "密碼";
            // 
            // txt_ID
            // 
            this.txt_ID.Location = new System.Drawing.Point(105, 17);
            this.txt_ID.MaxLength = 8;
            this.txt_ID.Name = "txt_ID";
            this.txt_ID.Size = new System.Drawing.Size(150, 22);
            // 
            // txt_Pwd
            // 
            this.txt_Pwd.Location = new System.Drawing.Point(105, 49);
            this.txt_Pwd.MaxLength = 8;
            this.txt_Pwd.Name = "txt_Pwd";
            this.txt_Pwd.PasswordChar = '*';
            this.txt_Pwd.Size = new System.Drawing.Size(150, 22);
            // 
            // Btn_Login
            // 
            this.Btn_Login.Location = new System.Drawing.Point(105, 85);
            this.Btn_Login.Name = "Btn_Login";
            this.Btn_Login.Size = new System.Drawing.Size(150, 30);
            this.Btn_Login.Text = "登入";
            this.Btn_Login.Click += new System.EventHandler(this.Btn_Login_Click);
            // 
            // lb_Msg
            // 
            this.lb_Msg.Location = new System.Drawing.Point(20, 125);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(240, 20);
            // 
            // EE_Login
            // 
            this.AcceptButton = this.Btn_Login;
            this.ClientSize = new System.Drawing.Size(280, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_ID);
            this.Controls.Add(this.txt_Pwd);
            this.Controls.Add(this.Btn_Login);
            this.Controls.Add(this.lb_Msg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EE_Login";
            this.Text = "登入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EE_Login_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_ID;
        private System.Windows.Forms.TextBox txt_Pwd;
        private System.Windows.Forms.Button Btn_Login;
        private System.Windows.Forms.Label lb_Msg;
    }
}
