namespace VelraRel
{
    partial class EE_VelraRelMoveFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundWorkerMoveFile = new System.ComponentModel.BackgroundWorker();
            this.progressBarMoveFile = new System.Windows.Forms.ProgressBar();
            this.lb_Msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorkerMoveFile
            // 
            this.backgroundWorkerMoveFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorkerMoveFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBarMoveFile
            // 
            this.progressBarMoveFile.Location = new System.Drawing.Point(10, 52);
            this.progressBarMoveFile.MarqueeAnimationSpeed = 1;
            this.progressBarMoveFile.Name = "progressBarMoveFile";
            this.progressBarMoveFile.Size = new System.Drawing.Size(353, 23);
            this.progressBarMoveFile.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarMoveFile.TabIndex = 0;
            // 
            // lb_Msg
            // 
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lb_Msg.Location = new System.Drawing.Point(12, 18);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(116, 16);
            this.lb_Msg.TabIndex = 1;
            this.lb_Msg.Text = "更新檔搬移中...";
            // 
            // EE_VelraRelMoveFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 119);
            this.Controls.Add(this.lb_Msg);
            this.Controls.Add(this.progressBarMoveFile);
            this.Name = "EE_VelraRelMoveFile";
            this.Text = "興櫃更新程式";
            this.Load += new System.EventHandler(this.EE_VelraRelMoveFile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker backgroundWorkerMoveFile;
        private System.Windows.Forms.ProgressBar progressBarMoveFile;
        private System.Windows.Forms.Label lb_Msg;
    }
}
