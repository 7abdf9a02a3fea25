namespace PELDALIX.FormC1.Trust
{
    partial class EE_Order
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbb_Stock = new System.Windows.Forms.ComboBox();
            this.cbb_Side = new System.Windows.Forms.ComboBox();
            this.txt_Account = new System.Windows.Forms.TextBox();
            this.txt_Price = new System.Windows.Forms.TextBox();
            this.txt_Volume = new System.Windows.Forms.TextBox();
            this.Btn_Send = new System.Windows.Forms.Button();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbb_Stock);
            this.flowLayoutPanel1.Controls.Add(this.cbb_Side);
            this.flowLayoutPanel1.Controls.Add(this.txt_Account);
            this.flowLayoutPanel1.Controls.Add(this.txt_Price);
            this.flowLayoutPanel1.Controls.Add(this.txt_Volume);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Send);
            this.flowLayoutPanel1.Controls.Add(this.lb_Msg);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbb_Stock
            // 
            this.cbb_Stock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Stock.Name = "cbb_Stock";
            this.cbb_Stock.Size = new System.Drawing.Size(90, 20);
            // 
            // cbb_Side
            // 
            this.cbb_Side.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Side.Items.AddRange(new object[] { "買", "賣" });
            this.cbb_Side.Name = "cbb_Side";
            this.cbb_Side.Size = new System.Drawing.Size(50, 20);
            // 
            // txt_Account
            // 
            this.txt_Account.MaxLength = 7;
            this.txt_Account.Name = "txt_Account";
            this.txt_Account.Size = new System.Drawing.Size(80, 22);
            // 
            // txt_Price
            // 
            this.txt_Price.Name = "txt_Price";
            this.txt_Price.Size = new System.Drawing.Size(80, 22);
            // 
            // txt_Volume
            // 
            this.txt_Volume.Name = "txt_Volume";
            this.txt_Volume.Size = new System.Drawing.Size(80, 22);
            // 
            // Btn_Send
            // 
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(70, 24);
            this.Btn_Send.Text = "下單";
            this.Btn_Send.Click += new System.EventHandler(this.Btn_Send_Click);
            // 
            // lb_Msg
            // 
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(250, 24);
            this.lb_Msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EE_Order
            // 
            this.ClientSize = new System.Drawing.Size(800, 34);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EE_Order";
            this.Text = "下單 (股票 / 買賣 / 投資人帳號 / 價格 / 數量)";
            this.Load += new System.EventHandler(this.EE_Order_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cbb_Stock;
        private System.Windows.Forms.ComboBox cbb_Side;
        private System.Windows.Forms.TextBox txt_Account;
        private System.Windows.Forms.TextBox txt_Price;
        private System.Windows.Forms.TextBox txt_Volume;
        private System.Windows.Forms.Button Btn_Send;
        private System.Windows.Forms.Label lb_Msg;
    }
}
