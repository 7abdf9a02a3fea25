using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
	//
	// Window showing the hits of a background log search. Hits are appended from the search task and
	// shown on the log window's timer; double-clicking a hit asks the primary log window to jump to it.
	//
	public class FIXSearchResultsWindow : Form
	{
		public event JumpToMessageHandler JumpToMessage;
		public Progress<int> Progress;

		private CancellationTokenSource m_cancelSearch;

		private RealtimeFIXLogWindow m_logWindow;
		private Label m_stateLabel;
		private Label m_matchInfoLabel;
		private Button m_cancelButton;
		private Button m_saveButton;
		private ProgressBar m_progressBar;

		public FIXSearchResultsWindow()
		{
			InitializeComponent();
			// Created on the UI thread, so reports from the search task update the bar there.
			Progress = new Progress<int>(val => m_progressBar.Value = val);
			m_logWindow.RowDoubleClicked += new DataGridViewRowEventHandler(LogWindow_RowDoubleClicked);
		}

		/// <summary>Initial folder and name offered when the results are saved.</summary>
		public string DefaultFilePathForSavedSearchResults { get; set; }

		public void SetSearchState(string in_state, string in_matchInfo)
		{
			m_stateLabel.Text = in_state;
			m_matchInfoLabel.Text = in_matchInfo;
		}

		public void StartAsyncSearch(Task in_searchTask, CancellationTokenSource in_cancelSearch)
		{
			m_cancelSearch = in_cancelSearch;
			m_cancelButton.Enabled = true;
			m_progressBar.Value = 0;
			// Runs on the caller's (UI) synchronization context once the search ends in any way.
			in_searchTask.ContinueWith(task =>
			{
				m_cancelSearch = null;
				m_cancelButton.Enabled = false;
				m_progressBar.Value = 100;
			},
			TaskScheduler.FromCurrentSynchronizationContext());
		}

		public void Clear()
		{
			m_logWindow.Clear();
			m_progressBar.Value = 0;
			SetSearchState("", "");
		}

		/// <summary>
		/// May be called from the search task; in_sourceFileMessageIndex is the hit's absolute index
		/// in the log, raised back with JumpToMessage.
		/// </summary>
		public void Deferred_AppendMessage(string in_msgString, MessageMetadata in_metadata, TimeSpan? in_msgLatency, FIXDictionary? in_dictionaryOverride, int in_sourceFileMessageIndex, string[] in_substringsToHighlight)
		{
			m_logWindow.Deferred_AppendMessage(in_msgString, in_metadata, in_msgLatency, in_dictionaryOverride, in_sourceFileMessageIndex, in_substringsToHighlight);
		}

		void LogWindow_RowDoubleClicked(object in_sender, DataGridViewRowEventArgs in_args)
		{
			var item = (FIXLogWindow.LogItem)in_args.Row.DataBoundItem;
			if (JumpToMessage != null && item != null && item.UserData is int)
				JumpToMessage(this, new JumpToMessageEventArgs((int)item.UserData));
		}

		void CancelButton_Click(object in_sender, EventArgs in_args)
		{
			if (m_cancelSearch != null)
				m_cancelSearch.Cancel();
		}

		void SaveButton_Click(object in_sender, EventArgs in_args)
		{
			using (var dlg = new SaveFileDialog { Title = "Save Search Results", Filter = "Text File (*.txt)|*.txt|All Files (*.*)|*.*" })
			{
				if (!string.IsNullOrEmpty(DefaultFilePathForSavedSearchResults))
				{
					dlg.InitialDirectory = System.IO.Path.GetDirectoryName(DefaultFilePathForSavedSearchResults);
					dlg.FileName = System.IO.Path.GetFileName(DefaultFilePathForSavedSearchResults) + ".txt";
				}
				if (dlg.ShowDialog(this) == DialogResult.OK)
					m_logWindow.SaveLogFile(dlg.FileName);
			}
		}

		private void InitializeComponent()
		{
			m_logWindow = new RealtimeFIXLogWindow();
			m_stateLabel = new Label();
			m_matchInfoLabel = new Label();
			m_cancelButton = new Button();
			m_saveButton = new Button();
			m_progressBar = new ProgressBar();
			var topPanel = new FlowLayoutPanel();
			topPanel.SuspendLayout();
			this.SuspendLayout();

			m_stateLabel.AutoSize = true;
			m_stateLabel.Font = new Font(this.Font, FontStyle.Bold);
			m_stateLabel.Margin = new Padding(3, 8, 3, 0);
			m_matchInfoLabel.AutoSize = true;
			m_matchInfoLabel.Margin = new Padding(3, 8, 3, 0);

			m_cancelButton.Text = "Cancel Search";
			m_cancelButton.AutoSize = true;
			m_cancelButton.Enabled = false;
			m_cancelButton.Click += new EventHandler(CancelButton_Click);

			m_saveButton.Text = "Save Results...";
			m_saveButton.AutoSize = true;
			m_saveButton.Click += new EventHandler(SaveButton_Click);

			m_progressBar.Dock = DockStyle.Top;
			m_progressBar.Height = 4;
			m_progressBar.Style = ProgressBarStyle.Continuous;

			topPanel.Dock = DockStyle.Top;
			topPanel.AutoSize = true;
			topPanel.Controls.Add(m_cancelButton);
			topPanel.Controls.Add(m_saveButton);
			topPanel.Controls.Add(m_stateLabel);
			topPanel.Controls.Add(m_matchInfoLabel);

			m_logWindow.Dock = DockStyle.Fill;

			this.ClientSize = new Size(1100, 500);
			this.Controls.Add(m_logWindow);
			this.Controls.Add(m_progressBar);
			this.Controls.Add(topPanel);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search Results";
			topPanel.ResumeLayout(false);
			topPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
