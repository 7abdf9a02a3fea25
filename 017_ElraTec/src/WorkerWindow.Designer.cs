namespace ElraTec {
    partial class WorkerWindow {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkerWindow));
            this.m_logProgress = new System.Windows.Forms.ProgressBar();
            this.m_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_logProgress
            // 
            this.m_logProgress.Location = new System.Drawing.Point(13, 13);
            this.m_logProgress.Name = "m_logProgress";
            this.m_logProgress.Size = new System.Drawing.Size(756, 23);
            this.m_logProgress.TabIndex = 0;
            // 
            // m_label
            // 
            this.m_label.AutoSize = true;
            this.m_label.Location = new System.Drawing.Point(13, 43);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(57, 13);
            this.m_label.TabIndex = 1;
            this.m_label.Text = "Label Text";
            // 
            // WorkerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 65);
            this.ControlBox = false;
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_logProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkerWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ConvertWindow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar m_logProgress;
        private System.Windows.Forms.Label m_label;
    }
}
