namespace PELDALIX.formC1.basic
{
    partial class EE_NetStatus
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
            this.components = new System.ComponentModel.Container();
            this.lb_State = new System.Windows.Forms.Label();
            this.lb_Host = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lb_State
            // 
            this.lb_State.Location = new System.Drawing.Point(12, 12);
            this.lb_State.Name = "lb_State";
            this.lb_State.Size = new System.Drawing.Size(300, 20);
            // 
            // lb_Host
            // 
            this.lb_Host.Location = new System.Drawing.Point(12, 40);
            this.lb_Host.Name = "lb_Host";
            this.lb_Host.Size = new System.Drawing.Size(300, 20);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EE_NetStatus
            // 
            this.ClientSize = new System.Drawing.Size(330, 75);
            this.Controls.Add(this.lb_State);
            this.Controls.Add(this.lb_Host);
            this.Name = "EE_NetStatus";
            this.Text = "系統狀態";
            this.Load += new System.EventHandler(this.EE_NetStatus_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lb_State;
        private System.Windows.Forms.Label lb_Host;
        private System.Windows.Forms.Timer timer1;
    }
}
