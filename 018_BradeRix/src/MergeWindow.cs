/*
 * Merges several FIX log files into one text log ordered by message timestamp. The form collects
 * distinct file paths; Merge asks for an output file, runs a MergeWorker inside a WorkerWindow and
 * then closes with OK. The worker opens one MessageStream per path, each holding its next
 * timestamped message. Run repeatedly writes the earliest current message across all streams and
 * advances that stream until every stream is exhausted.
 */
using VALNOLIN.DotNet.FIXMessageStream;
using ElraTec;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BradeRix
{
	public partial class MergeWindow : Form
	{
		public MergeWindow()
		{
			InitializeComponent();
		}

		private void m_butAdd_Click(object in_sender, EventArgs in_args)
		{
			OpenFileDialog openDlg = new OpenFileDialog();
			openDlg.Title = "Select Log Files";
			openDlg.InitialDirectory = XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder;
			openDlg.Filter = "dranoLio FIX Binary Logs (.fbl)|*.fbl|dranoLio FIX Text Logs (.log)|*.log|All Files (*.*)|*.*";
			openDlg.Multiselect = true;

			// A path already in the list is skipped, so a file picked twice is merged once.
			if(openDlg.ShowDialog() == DialogResult.OK)
				foreach(string path in openDlg.FileNames)
					if(!m_fileList.Items.Contains(path))
						m_fileList.Items.Add(path);
		}

		private void m_butMerge_Click(object in_sender, EventArgs in_args)
		{
			SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Title = "Select Output Log File";
			saveDlg.Filter = "dranoLio FIX Text Log Files (.log)|*.log";
			saveDlg.InitialDirectory = XMLAppSettings<ViewerSettings>.Default.m_lastLogFileFolder;

			// Cancelling the save dialog leaves this form open with its list intact.
			if(saveDlg.ShowDialog() == DialogResult.OK)
			{
				using(WorkerWindow mergeWindow = new WorkerWindow())
				{
					mergeWindow.Text = "Merging Log Files";
					mergeWindow.LabelText = "Merging to " + saveDlg.FileName;
					mergeWindow.Run(this, new MergeWorker(m_fileList.Items.Cast<string>(), saveDlg.FileName));
				}
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void m_butCancel_Click(object in_sender, EventArgs in_args)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Worker

		private class MergeWorker : WorkerWindow.Worker
		{
			private class MessageStream : IDisposable
			{
				private FIXSequentialMessageStream m_baseStream;

				public MessageStream(string in_path)
				{
					m_baseStream = FIXSequentialMessageStream.AllocateStream(in_path);
					// Priming here makes CurrentMessage ready right after construction; null means
					// the file holds no timestamped message.
					MoveNext();
				}

				public void Dispose()
				{
					m_baseStream.Dispose();
				}

				public FIXSequentialMessageStream.EMessageTimestampType TimestampType
				{
					get { return m_baseStream.TimestampType; }
				}

				public VALNOLIN.DotNet.FIXMessageStream.Message? CurrentMessage { get; private set; }

				public int ProgressPercent
				{
					// The offset is scaled before dividing, so offset 250 of length 1000 gives 25.
					get { return (int)((m_baseStream.StreamOffset * 100) / m_baseStream.StreamLength); }
				}

				// Keep calling ReadMessage until we receiver a message with a timestamp.
				public void MoveNext()
				{
					// Untimestamped messages are skipped and never reach the output; the loop
					// stops at a timestamped message or at end of stream (null).
					while((CurrentMessage = m_baseStream.ReadMessage()) != null && CurrentMessage.Value.m_metadata.m_timestamp == null)
						;
				}
			}

			private IEnumerable<MessageStream> m_streams;

			private string m_outFilePath;

			public MergeWorker(IEnumerable<string> in_messagePaths, string in_outFilePath)
			{
				m_outFilePath = in_outFilePath;
				// ToList opens each file once, here; the lazy Select alone would open new streams
				// every time m_streams is enumerated.
				m_streams = in_messagePaths.Select(path => new MessageStream(path)).ToList();
			}

			public override void Dispose()
			{
				foreach(var stream in m_streams)
					stream.Dispose();
			}

			public override void Run()
			{
				using(StreamWriter writer = new StreamWriter(m_outFilePath))
				{
					while(true)
					{
						MessageStream earliest = null;
						foreach(var stream in m_streams)
						{
							Trace.Assert(stream.CurrentMessage == null || stream.CurrentMessage.Value.m_metadata.m_timestamp != null);
							// Strict less-than keeps the earlier stream in list order when
							// timestamps are equal.
							if(stream.CurrentMessage != null &&
								(earliest == null || stream.CurrentMessage.Value.m_metadata.m_timestamp < earliest.CurrentMessage.Value.m_metadata.m_timestamp))
							{
								earliest = stream;
							}
						}

						// No current message in any stream means all inputs are used up.
						if(earliest == null)
						{
							Progress = 100;
							break;
						}

						LogUtil.WriteTextLogMessage(earliest.CurrentMessage, earliest.TimestampType, writer);
						earliest.MoveNext();
						// Progress is the mean of the per-stream percentages, so streams at 40 and
						// 80 give 60.
						Progress = (int)m_streams.Average(stream => stream.ProgressPercent);
					}
				}
			}
		}

		#endregion
	}
}
