namespace PELDALIX.FormC1.Bulletin
{
    partial class EE_bulletin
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
            this.txt_Content = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txt_Content
            // 
            this.txt_Content.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt_Content.Multiline = true;
            this.txt_Content.Name = "txt_Content";
            this.txt_Content.ReadOnly = true;
            this.txt_Content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Content.Size = new System.Drawing.Size(700, 120);
            // 
            // dataGridView1
            // 
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // EE_bulletin
            // 
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.txt_Content);
            this.Name = "EE_bulletin";
            this.Text = "最新消息";
            this.Load += new System.EventHandler(this.EE_bulletin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txt_Content;
    }
}
