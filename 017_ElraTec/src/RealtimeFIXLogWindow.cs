using QuickFix;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;

using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
	public class RealtimeFIXLogWindow : FIXLogWindow
	{
		private ProtectedBindingList<FIXLogWindow.LogItem> m_logItems;

		private System.ComponentModel.IContainer components;

		// A Timer for appending messages seems kind of hacky, but I can't think of another way to 'throttle' the appends.
		// A real thread w/ invoke seems heavy; AsyncDelegate/Invoke seems doable, but then we have to dispose stuff.  The
		// timer also seems kind of heavy, but Timer.Tick is call on the UI thread, which means we don't have to worry about thread
		// sync issues.
        private System.Windows.Forms.Timer m_appendTimer = new System.Windows.Forms.Timer();

		public RealtimeFIXLogWindow()
		{
			InitializeComponent();

			// The grid is bound to the inner list, while appends go through m_logItems. New items
			// reach the grid only when the timer tick calls NotifyListChanged.
			BindingList<FIXLogWindow.LogItem> logBindingList = new BindingList<FIXLogWindow.LogItem>();
			m_messageLog.DataSource = logBindingList;
			m_logItems = new ProtectedBindingList<FIXLogWindow.LogItem>(logBindingList);
			
			// 0.5 seconds between updates seems to work well.
			m_appendTimer.Interval = 500; // ms, e.g. .5s
			m_appendTimer.Tick += new EventHandler(appendTimer_Tick);
			// The timer runs for the window's whole lifetime, even when idle.
			m_appendTimer.Start();
			
			SetLatencyColumnVisibility(false);
		}

		//
		// This is saving stored log items, as opposed to writing the FIX messages directly.
		//
		public void SaveLogFile(string in_path)
		{
			// Replaces any existing file. Each item is written on one line as
			// "[timestamp]<tab>text".
			using (var sw = new StreamWriter(in_path))
			{
				foreach (FIXLogWindow.LogItem item in m_logItems.GetCopy())
				{
					sw.WriteLine("[{0}]\t{1}", item.Timestamp, item.MessageText);
				}
			}
		}

		// Clear binding list, data grid will clear itself automatically
		public void Clear()
		{
			m_logItems.Clear();
		}

		//
		// Add a message to window for deferred display
		//
		public void Deferred_AppendMessage(string in_msgString, VALNOLIN.DotNet.FIXMessageStream.MessageMetadata in_metadata, TimeSpan? in_msgLatency, FIXDictionary? in_dictionaryOverride, object in_userData, string[] in_substringsToHighlight = null)
		{
			LogItem item = AllocateLogItem(in_msgString, in_substringsToHighlight, in_metadata, in_msgLatency, in_dictionaryOverride, in_userData);
			m_logItems.Add(item);
		}
		
		//
		// Add a typed message to window for deferred display
		//
		public void Deferred_AppendMessage(FIXMessage in_msg, string in_rawMsgText, DateTime? in_timestamp, SessionID in_sessionID, string[] in_substringsToHighlight = null)
		{
			// The session must be registered with QuickFIX, because its dictionary is read on the
			// next line.
			Session session = Session.LookupSession(in_sessionID);

			LogItem item = new FIXLogWindow.TypedMessageLogItem(in_msg, in_rawMsgText, in_substringsToHighlight, in_timestamp, session.GetFIXDictionary(), null);
			m_logItems.Add(item);
		}

		//
		// Add a parse error message to window for deferred display
		//
		public void Deferred_AppendMessage(string in_msgString, string in_error, SessionID in_sessionID, string[] in_substringsToHighlight = null)
		{
			LogItem item = new FIXLogWindow.ParseErrorLogItem(in_msgString, in_substringsToHighlight, in_error, null);
			m_logItems.Add(item);
		}

		//
		// Add a message to the log that doesn't appear to be a FIX message at all.
		//
		public void Deferred_AppendMessage(string in_text, string[] in_substringsToHighlight = null)
		{
			LogItem item = new FIXLogWindow.TextLogItem(in_text, in_substringsToHighlight, null, null);
			m_logItems.Add(item);
		}

		//
		// Move any pending messages that were added via Deferred_AppendMessage into the view.  If we're
		// scrolled to the bottom of the grid, assume we want to auto-scroll to the new bottom.  Otherwise,
		// scrolling is up to the user.
		//
		private void appendTimer_Tick(object sender, System.EventArgs e)
		{
			// if no messages were queued, then do nothing.  This is especially common since
			// the timer is set up to always run, rather than shut itself off when idle.
			if (m_logItems.Count == m_messageLog.RowCount)
				return;

			// FirstDisplayedScrollingRowIndex is -1 when the grid has no rows.
			int currentTopRow = Math.Max(0, m_messageLog.FirstDisplayedScrollingRowIndex);

			bool autoScrollToBottom = false;

			// An empty grid never auto-scrolls, so the first batch stays at the top.
			if (m_messageLog.RowCount > 0)
			{
				// If the last row is currently on screen, the user is at the bottom of the grid; in that case
				// keep following the new rows by scrolling down to them.
				if (currentTopRow + m_messageLog.DisplayedRowCount(false) >= m_messageLog.RowCount)
					autoScrollToBottom = true;
			}

			// Defer layout changes until we've added all the messages
			m_messageLog.SuspendLayout();

			m_logItems.NotifyListChanged();

			// It's important that we set this after we add all the new rows
			m_messageLog.FirstDisplayedScrollingRowIndex = (autoScrollToBottom) ? m_messageLog.RowCount - 1 : currentTopRow;
			
			// done
			m_messageLog.ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_appendTimer.Stop();
				m_appendTimer.Dispose();
			}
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
