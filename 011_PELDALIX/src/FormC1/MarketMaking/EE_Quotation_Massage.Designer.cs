namespace PELDALIX.FormC1.MarketMaking
{
    partial class EE_Quotation_Massage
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
            this.lb_StockName = new System.Windows.Forms.Label();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.Btn_Yes = new System.Windows.Forms.Button();
            this.Btn_No = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_StockName
            // 
            this.lb_StockName.Font = new System.Drawing.Font("新細明體", 10F, System.Drawing.FontStyle.Bold);
            this.lb_StockName.Location = new System.Drawing.Point(12, 9);
            this.lb_StockName.Name = "lb_StockName";
            this.lb_StockName.Size = new System.Drawing.Size(360, 20);
            // 
            // lb_Msg
            // 
            this.lb_Msg.ForeColor = System.Drawing.Color.Red;
            this.lb_Msg.Location = new System.Drawing.Point(12, 35);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(360, 80);
            // 
            // Btn_Yes
            // 
            this.Btn_Yes.Location = new System.Drawing.Point(190, 125);
            this.Btn_Yes.Name = "Btn_Yes";
            this.Btn_Yes.Size = new System.Drawing.Size(85, 28);
            this.Btn_Yes.Text = "確認";
            this.Btn_Yes.Click += new System.EventHandler(this.Btn_Yes_Click);
            // 
            // Btn_No
            // 
            this.Btn_No.Location = new System.Drawing.Point(287, 125);
            this.Btn_No.Name = "Btn_No";
            this.Btn_No.Size = new System.Drawing.Size(85, 28);
            this.Btn_No.Text = "取消";
            this.Btn_No.Click += new System.EventHandler(this.Btn_No_Click);
            // 
            // EE_Quotation_Massage
            // 
            this.ClientSize = new System.Drawing.Size(384, 165);
            this.Controls.Add(this.lb_StockName);
            this.Controls.Add(this.lb_Msg);
            this.Controls.Add(this.Btn_Yes);
            this.Controls.Add(this.Btn_No);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EE_Quotation_Massage";
            this.Text = "警告訊息";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lb_StockName;
        private System.Windows.Forms.Label lb_Msg;
        private System.Windows.Forms.Button Btn_Yes;
        private System.Windows.Forms.Button Btn_No;
    }
}
