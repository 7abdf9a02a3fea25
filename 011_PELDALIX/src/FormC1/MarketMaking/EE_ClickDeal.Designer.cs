namespace PELDALIX.FormC1.MarketMaking
{
    partial class EE_ClickDeal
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
            this.cbb_Stock = new System.Windows.Forms.ComboBox();
            this.dgv_Buy = new System.Windows.Forms.DataGridView();
            this.dgv_Sell = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sell)).BeginInit();
            this.SuspendLayout();
            // 
            // cbb_Stock
            // 
            this.cbb_Stock.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbb_Stock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Stock.Name = "cbb_Stock";
            this.cbb_Stock.SelectedIndexChanged += new System.EventHandler(this.cbb_Stock_SelectedIndexChanged);
            // 
            // dgv_Buy
            // 
            this.dgv_Buy.AllowUserToAddRows = false;
            this.dgv_Buy.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgv_Buy.Name = "dgv_Buy";
            this.dgv_Buy.ReadOnly = true;
            this.dgv_Buy.Size = new System.Drawing.Size(350, 300);
            // 
            // dgv_Sell
            // 
            this.dgv_Sell.AllowUserToAddRows = false;
            this.dgv_Sell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sell.Name = "dgv_Sell";
            this.dgv_Sell.ReadOnly = true;
            // 
            // EE_ClickDeal
            // 
            this.ClientSize = new System.Drawing.Size(700, 330);
            this.Controls.Add(this.dgv_Sell);
            this.Controls.Add(this.dgv_Buy);
            this.Controls.Add(this.cbb_Stock);
            this.Name = "EE_ClickDeal";
            this.Text = "點選成交";
            this.Load += new System.EventHandler(this.EE_ClickDeal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sell)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cbb_Stock;
        private System.Windows.Forms.DataGridView dgv_Buy;
        private System.Windows.Forms.DataGridView dgv_Sell;
    }
}
