namespace BradeRix
{
	partial class MergeWindow
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ListBox m_fileList;
		private System.Windows.Forms.Button m_butAdd;
		private System.Windows.Forms.Button m_butMerge;
		private System.Windows.Forms.Button m_butCancel;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.m_fileList = new System.Windows.Forms.ListBox();
			this.m_butAdd = new System.Windows.Forms.Button();
			this.m_butMerge = new System.Windows.Forms.Button();
			this.m_butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_fileList
			// 
			this.m_fileList.FormattingEnabled = true;
			this.m_fileList.Location = new System.Drawing.Point(13, 13);
			this.m_fileList.Name = "m_fileList";
			this.m_fileList.Size = new System.Drawing.Size(741, 173);
			this.m_fileList.TabIndex = 0;
			// 
			// m_butAdd
			// 
			this.m_butAdd.Location = new System.Drawing.Point(13, 193);
			this.m_butAdd.Name = "m_butAdd";
			this.m_butAdd.Size = new System.Drawing.Size(75, 23);
			this.m_butAdd.TabIndex = 1;
			this.m_butAdd.Text = "Add...";
			this.m_butAdd.UseVisualStyleBackColor = true;
			this.m_butAdd.Click += new System.EventHandler(this.m_butAdd_Click);
			// 
			// m_butMerge
			// 
			this.m_butMerge.Location = new System.Drawing.Point(599, 193);
			this.m_butMerge.Name = "m_butMerge";
			this.m_butMerge.Size = new System.Drawing.Size(75, 23);
			this.m_butMerge.TabIndex = 2;
			this.m_butMerge.Text = "Merge";
			this.m_butMerge.UseVisualStyleBackColor = true;
			this.m_butMerge.Click += new System.EventHandler(this.m_butMerge_Click);
			// 
			// m_butCancel
			// 
			this.m_butCancel.Location = new System.Drawing.Point(680, 193);
			this.m_butCancel.Name = "m_butCancel";
			this.m_butCancel.Size = new System.Drawing.Size(75, 23);
			this.m_butCancel.TabIndex = 3;
			this.m_butCancel.Text = "Cancel";
			this.m_butCancel.UseVisualStyleBackColor = true;
			this.m_butCancel.Click += new System.EventHandler(this.m_butCancel_Click);
			// 
			// MergeWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(766, 221);
			this.ControlBox = false;
			this.Controls.Add(this.m_butCancel);
			this.Controls.Add(this.m_butMerge);
			this.Controls.Add(this.m_butAdd);
			this.Controls.Add(this.m_fileList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MergeWindow";
			this.Text = "Merge Log Files";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
