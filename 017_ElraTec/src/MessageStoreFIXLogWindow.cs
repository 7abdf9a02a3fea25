using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
	//
	// Log window for display static, self-contained archive files from the VALNOLIN message logger.
	//
	public class MessageStoreFIXLogWindow : FIXLogWindow, IMessageConverter
	{
		/// <summary>
		/// Path of the bound log; null when nothing is loaded or the last load failed, which makes
		/// ReloadCurrentLogFile do nothing.
		/// </summary>
		public string DisplayedLogFilePath;

		/// <summary>
		/// Kept so a reload and every ConvertMessage call use the dictionary chosen in the last
		/// LoadLogFile call.
		/// </summary>
		FIXDictionary? m_dictionaryOverride;		// optional user-specified override for the FIX dictionary.

		private System.ComponentModel.IContainer components;

		public MessageStoreFIXLogWindow()
		{
			InitializeComponent();

			m_messageLog.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(MessageLog_DataSourceModified);
			m_gotoFirstPage.Click += new EventHandler(GotoFirstPage_Click);
			m_gotoLastPage.Click += new EventHandler(GotoLastPage_Click);
			m_pageCombo.ValueChanged += new EventHandler(PageCombo_ValueChanged);

			SetLatencyColumnVisibility(true);
		}

		public void ReloadCurrentLogFile()
		{
			if (DisplayedLogFilePath != null)
			{
				// Captured before LoadLogFile, because loading replaces the data source and resets
				// the grid's scroll position.
				int firstDisplayedRowIndex = m_messageLog.FirstDisplayedScrollingRowIndex;
				LoadLogFile(DisplayedLogFilePath, m_dictionaryOverride);

				// A failed load leaves DataSource null, since the old store is unbound first and
				// no new one is bound, so there is no row to scroll to.
				if (m_messageLog.DataSource != null)
				{
					// LoadLogFile rebinds the datasource - preserve the scroll position between loads
					m_messageLog.FirstDisplayedScrollingRowIndex = firstDisplayedRowIndex;
				}
			}
		}

		public void LoadLogFile(string in_path, FIXDictionary? in_dictionaryOverride = null)
		{
			// The old store is unbound before it is disposed, so the grid no longer refers to it
			// when disposal happens.
			if (m_messageLog.DataSource != null)
			{
				var currentDataStore = (FIXMessageStreamDataStore)m_messageLog.DataSource;
				m_messageLog.DataSource = null;
				currentDataStore.Dispose();
			}

			// Set before loading; if a FileLoadException occurs, both fields are reset to null so
			// they never name a file that failed to load.
			m_dictionaryOverride = in_dictionaryOverride;
			DisplayedLogFilePath = in_path;

			FIXChunkedMessageStream messageStream;
			try
			{
				var metadata = LoadMessageStreamMetadata(in_path);
				messageStream = new FIXChunkedMessageStream(in_path, metadata);
			}
			catch (FileLoadException e)
			{
				MessageBox.Show(this, "Error loading " + e.FileName + ".\r\n\r\n" + e.Message, "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				m_dictionaryOverride = null;
				DisplayedLogFilePath = null;
				return;
			}

			if (messageStream.TimestampType == FIXSequentialMessageStream.EMessageTimestampType.FIXSendingTime)
			{
				MessageBox.Show(this, "This log file is in an older format that did not record local message send/receive timestamps. The timestamps"
					+ " displayed in or exported from the viewer are the SendingTime field of the FIX message" +
					" and therefore may not accurately represent the time the message" +
					" was received by or sent from the platform.", "Warning - Old file format",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			// The window passes itself as the IMessageConverter, so the store builds rows through
			// ConvertMessage; binding raises DataBindingComplete, which updates the page controls.
			m_messageLog.DataSource = new FIXMessageStreamDataStore(messageStream, MAX_MESSAGES_PER_PAGE, this);
		}

		// callback - called every time the log messages are loaded or filtered
		void MessageLog_DataSourceModified(object in_sender, DataGridViewBindingCompleteEventArgs in_args)
		{
			var dataStore = (FIXMessageStreamDataStore)m_messageLog.DataSource;
			if (dataStore != null)
			{
				// Detached while the bounds and value are set, so these updates do not write a
				// page index back into the data store.
				m_pageCombo.ValueChanged -= PageCombo_ValueChanged;
				m_maxPageLabel.Text = dataStore.PageCount.ToString();
				// A page count above one is shown in white on red so the user sees that the log
				// does not fit on one page.
				if (dataStore.PageCount > 1)
				{
					m_maxPageLabel.ForeColor = Color.White;
					m_maxPageLabel.BackColor = Color.Red;
				}
				else
				{
					m_maxPageLabel.ForeColor = Color.Empty;
					m_maxPageLabel.BackColor = Color.Empty;
				}
				m_pageCombo.Minimum = 1;
				m_pageCombo.Maximum = dataStore.PageCount;
				// The data store's page index starts at 0 and the control starts at 1; for
				// example, index 0 shows as page 1.
				m_pageCombo.Value = dataStore.CurrentPageIndex + 1;
				ShowPageControls(dataStore.PageCount > 1);
				m_pageCombo.ValueChanged += PageCombo_ValueChanged;
			}
			else
			{
				ShowPageControls(false);
			}
		}

		void GotoFirstPage_Click(object in_sender, EventArgs in_args)
		{
			m_pageCombo.Value = 1;
		}
		
		void GotoLastPage_Click(object in_sender, EventArgs in_args)
		{
			// Setting the control's value switches the page through PageCombo_ValueChanged, like
			// every other page move.
			m_pageCombo.Value = ((FIXMessageStreamDataStore)m_messageLog.DataSource).PageCount;
		}
		
		void PageCombo_ValueChanged(object in_sender, EventArgs in_args)
		{
			var dataStore = (FIXMessageStreamDataStore)m_messageLog.DataSource;
			// Converts the 1-based control value to the store's 0-based index; page 3 becomes
			// index 2.
			dataStore.CurrentPageIndex = (int)m_pageCombo.Value - 1;
		}
		
		
		// Try to load a FIXChunkedMetadata that corresponds to the specified log file. If that fails, create one. This step should
		// also verify that an existing metadata file is in the current, correct format.
		FIXChunkedMetadata LoadMessageStreamMetadata(string in_path)
		{
			// Null from Load is treated as a wrong-version file. A validation result of
			// NewMessages triggers an append. A failed append is downgraded to Failed. Failed
			// metadata is disposed and set to null, so the create branch regenerates it.
			var metadata = (FIXChunkedMetadata)null;
			string metadataPath = FIXSequentialMessageStream.GetStreamMetadataPath(in_path);

			try
			{
				// load and validate any existing metadata
				if (File.Exists(metadataPath))
				{
					metadata = FIXChunkedMetadata.Load(metadataPath);
					if (metadata != null)
					{
						using (var worker = new WorkerWindow { Text = "Validating Log Metadata", LabelText = "Metadata file " + metadataPath })
						{
							// Starts as Failed, so the metadata is regenerated unless the worker
							// delegate writes a better result.
							FIXChunkedMetadata.ValidationResult validateResult = FIXChunkedMetadata.ValidationResult.Failed;
							worker.Run(this, delegate(IProgress progress)
							{
								validateResult = metadata.Validate(in_path, progress);
							});


							// "NewMessages" just means the metadata validates but the messages in the log file go beyond what the metadata covers. We will try to
							// update the metadata to cover the new messages.
							if (validateResult == FIXChunkedMetadata.ValidationResult.NewMessages)
							{
								worker.Text = "Updating Log Metadata with new messages";
								bool appendResult = false;
								worker.Run(this, delegate(IProgress progress)
								{
									appendResult = metadata.AppendMessages(in_path, metadataPath, progress);
								});

								if (!appendResult)
								{
									validateResult = FIXChunkedMetadata.ValidationResult.Failed;
								}
							}

							if (validateResult == FIXChunkedMetadata.ValidationResult.Failed)
							{
								MessageBox.Show(this, "Existing metadata file does not match the associated log file. It will be re-generated now.\r\n\r\nPath: " + metadataPath, "Metadata Validation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								// Disposed before being set to null, so the create branch below
								// does not leave the old instance open.
								metadata.Dispose();
								metadata = null;
							}
						}
					}
					else
					{
						MessageBox.Show(this, "Existing metadata file is not the correct version. It will be re-generated now.\r\n\r\nPath: " + metadataPath, "Metadata Validation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}

				// if no valid metadata was found, create new metadata
				if (metadata == null)
				{
					var timerStart = DateTime.Now;

					using (var worker = new WorkerWindow { Text = "Creating Log Metadata", LabelText = "Input file " + in_path }) {
						worker.Run(this, delegate(IProgress progress)
						{
							metadata = FIXChunkedMetadata.Create(in_path, metadataPath, progress);
						});
					}
					Trace.WriteLine("Created binary log metadata in " + (DateTime.Now - timerStart));
				}
			}
			catch
			{
				// Partly loaded or created metadata is disposed before the exception is rethrown;
				// LoadLogFile handles only FileLoadException.
				if (metadata != null)
				{
					metadata.Dispose();
				}
				throw;
			}
			return metadata;
		}
		

		//
		// Jump to and highlight a specific message in the log
		//
		public void JumpToMessage(int in_messageIndex)
		{
			// The index counts from the start of the whole stream. Indexes before the filter
			// range, or at or past its end, are ignored. For example, with a range start of 1000
			// and 500 messages per page, index 1730 gives offset 730, which is page index 1 (shown
			// as 2) and row 230.
			if (in_messageIndex < MessageDataStore.FilterRangeStartIndex)
				return;

			int jumpMessageOffset = in_messageIndex - MessageDataStore.FilterRangeStartIndex;
			if (jumpMessageOffset >= MessageDataStore.FilterRangeLength)
				return;

			int jumpPage = jumpMessageOffset / MessageDataStore.MessagesPerPage;
			int jumpRow = jumpMessageOffset % MessageDataStore.MessagesPerPage;

			m_pageCombo.Value = jumpPage + 1;
			// Centers the target row where possible; with 20 visible rows, row 230 becomes first
			// row 220, and rows near the top clamp to 0.
			m_messageLog.FirstDisplayedScrollingRowIndex = Math.Max(jumpRow - m_messageLog.DisplayedRowCount(false) / 2, 0);
			m_messageLog.ClearSelection();
			m_messageLog.Rows[jumpRow].Selected = true;
		}
		
		//
		// IMessageConverter implementation
		//
		
		public object ConvertMessage(VALNOLIN.DotNet.FIXMessageStream.Message in_message, object /* userContext */ in_context)
		{
			TimeSpan? msgLatency = FIXUtil.CalculateMessageLatency(in_message);
			// No highlight substrings are passed for stored messages; the context object is passed
			// through unchanged.
			return AllocateLogItem(in_message.m_text, null, in_message.m_metadata, msgLatency, m_dictionaryOverride, in_context);
		}

		/// <summary>
		/// Null when no log is loaded.
		/// </summary>
		public FIXMessageStreamDataStore MessageDataStore { get { return (FIXMessageStreamDataStore)m_messageLog.DataSource; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
