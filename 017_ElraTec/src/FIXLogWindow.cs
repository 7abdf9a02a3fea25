/*
 * A Windows Forms control shows log entries in a grid next to a property grid. Every grid row's
 * bound object must be a LogItem, because each handler here casts DataBoundItem to it, and the
 * columns read its properties through DataPropertyName. AllocateLogItem parses raw text into one
 * of three LogItem kinds: a typed FIX message, a parse error or a plain text line. Hovering a row
 * shows that item's GeneratePreviewText in a tooltip, and selecting exactly one row puts its
 * GenerateInspectObject into the property grid. Cell painting draws gold boxes behind highlighted
 * substrings, and grid row, selection and double-click events are raised again as the control's
 * own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using VALNOLIN.DotNet.FIXMessageStream;
using System.ComponentModel;

namespace ElraTec
{
    /// <summary>
    /// Abstract base that derived windows fill with rows; the paging buttons, page selector and
    /// max-page label are protected and start hidden, and no handlers are attached to them here.
    /// </summary>
    public abstract class FIXLogWindow : UserControl
    {
        public const int MAX_MESSAGES_PER_PAGE = 1000000;


        /// <summary>
        /// Row model for the grid: each string property feeds the column whose DataPropertyName
        /// matches its name, and setters are protected so only derived items fill them. The base
        /// preview and inspect methods return null, which means no tooltip and an empty property
        /// grid.
        /// </summary>
        public class LogItem
        {
            public string Sender
            {
                get;
                protected set;
            }

            public string MessageText
            {
                get;
                protected set;
            }

            public string Type
            {
                get;
                protected set;
            }

            public string Symbol
            {
                get;
                protected set;
            }

            public string Timestamp
            {
                get;
                protected set;
            }

            public string Latency
            {
                get;
                protected set;
            }

            public string FIXProcessingTime
            {
                get;
                protected set;
            }

            public string AdapterProcessingTime
            {
                get;
                protected set;
            }

            public object UserData
            {
                get;
                protected set;
            }

            /// <summary>
            /// Stays null unless a constructor is given a non-null array; null makes
            /// MessageLog_CellPainting skip the highlight pass for that row.
            /// </summary>
            public string[] SubstringsToHighlight
            {
                get;
                protected set;
            }

            public virtual object GenerateInspectObject()
            {
                return null;
            }

            public virtual string GeneratePreviewText()
            {
                return null;
            }

            /// <summary>
            /// Formats as month/day/two-digit year, then 24-hour time with milliseconds; no time
            /// zone conversion is done here, so the value is shown as passed in.
            /// </summary>
            public static string GetDisplayTimestamp(DateTime in_timestamp)
            {
                return in_timestamp.ToString("MM/dd/yy - HH:mm:ss.fff");
            }
        }


        protected class TypedMessageLogItem : LogItem
        {
            /// <summary>
            /// The dictionary override wins; otherwise a standard dictionary is chosen from the
            /// header BeginString. SOH delimiters become spaces so the raw message fits on one grid
            /// line. Type is the dictionary's name for tag 35 (MsgType), and all symbols in the
            /// message are joined with ", ". Timing columns start as empty strings so they render
            /// blank.
            /// </summary>
            public TypedMessageLogItem(FIXMessage in_msg, string in_rawMsgText, string[] in_substringsToHighlight, DateTime? in_timestamp, FIXDictionary? in_dictionaryOverride, object in_userData)
            {
                m_dictionary = in_dictionaryOverride.HasValue ? in_dictionaryOverride.Value : FIXStandardDictionaries.GetFIXDictionary(in_msg.Header.BeginString);
                m_message = in_msg;
                UserData = in_userData;
                Timestamp = in_timestamp.HasValue ? GetDisplayTimestamp(in_timestamp.Value) : "";
                Latency = "";
                FIXProcessingTime = "";
                AdapterProcessingTime = "";
                Sender = in_msg.Header.SenderCompID;
                MessageText = in_rawMsgText.Replace('\u0001', ' ');
                Type = FIXUtil.GetFixFieldEnumString(35, in_msg.Header.MessageType, m_dictionary);
                Symbol = string.Join(", ", FIXUtil.GetMessageSymbols(in_msg));

                if (in_substringsToHighlight != null)
                    SubstringsToHighlight = in_substringsToHighlight;
            }

            /// <summary>
            /// Chains to the first constructor using the metadata's read timestamp, then fills the
            /// timing columns. For example, a latency of 1.5 ms becomes "1.5 ms", formatted with
            /// the current culture. A timing that can't be computed keeps the empty string set by
            /// the chained constructor. m_metadata is set only here and stays null when the first
            /// constructor is used alone.
            /// </summary>
            public TypedMessageLogItem(FIXMessage in_msg, string in_rawMsgText, string[] in_substringsToHighlight, MessageMetadata in_metadata, TimeSpan? in_messageLatency, FIXDictionary? in_dictionaryOverride, object in_userData)
                : this(in_msg, in_rawMsgText, in_substringsToHighlight, in_metadata.m_timestamp, in_dictionaryOverride, in_userData)
            {
                Latency = in_messageLatency.HasValue ? in_messageLatency.Value.TotalMilliseconds.ToString() + " ms" : "";

                TimeSpan? quickFixProcessingTime, adapterProcessingTime;
                CalculateFIXMessageProcessingTimes(in_metadata, out quickFixProcessingTime, out adapterProcessingTime);

                if (quickFixProcessingTime.HasValue)
                    FIXProcessingTime = quickFixProcessingTime.Value.TotalMilliseconds.ToString() + " ms";

                if (adapterProcessingTime.HasValue)
                    AdapterProcessingTime = adapterProcessingTime.Value.TotalMilliseconds.ToString() + " ms";
                
                m_metadata = new MetadataDisplay(in_metadata);
            }

            /// <summary>
            /// The message is converted again on each call. A failed conversion returns the error
            /// text. Otherwise the cast to FIXPropertyGridItem holds because GenerateInspectObject
            /// returns only that type or the error wrapper, and the fields are formatted starting
            /// at indent level 0.
            /// </summary>
            public override string GeneratePreviewText()
            {
                object inspectObj = GenerateInspectObject();

                ParseErrorLogItem.InspectObjectWrapper parseErrorWrapper = inspectObj as ParseErrorLogItem.InspectObjectWrapper;
                if (parseErrorWrapper != null)
                    return parseErrorWrapper.ParseError;
                
                FIXPropertyGridItem fixPreview = (FIXPropertyGridItem)inspectObj;

                System.Text.StringBuilder previewStr = new System.Text.StringBuilder();
                fixPreview.GetFormattedFieldMapString(previewStr, 0);
                return previewStr.ToString();
            }

            /// <summary>
            /// Converts the stored message to a QuickFix message with the same dictionary that
            /// named the Type column. A null result is wrapped with the translation error, so the
            /// property grid shows a ParseError property, just as it does for a ParseErrorLogItem.
            /// </summary>
            public override object GenerateInspectObject()
            {
                string transError;
                QuickFix.Message quickfixVersion = m_message.ToQuickFixMessage(m_dictionary, out transError);

                if (quickfixVersion == null)
                    return new ParseErrorLogItem.InspectObjectWrapper(transError);

                return new FIXPropertyGridItem(quickfixVersion, m_dictionary, m_metadata);
            }

            /// <summary>
            /// Read-only shape shown under the message in the property grid; unlike the grid
            /// columns, missing processing times are spelled out with an explanatory string instead
            /// of left blank.
            /// </summary>
            [TypeConverter(typeof(HideClassDescriptor<MetadataDisplay>))]
            private class MetadataDisplay
            {
                public MetadataDisplay(MessageMetadata in_metadata)
                {
                    TimeSpan? quickFixProcessingTime, adapterProcessingTime;
                    CalculateFIXMessageProcessingTimes(in_metadata, out quickFixProcessingTime, out adapterProcessingTime);

                    FIXProcessingTime = quickFixProcessingTime.HasValue ? quickFixProcessingTime.Value.TotalMilliseconds.ToString() + " ms" : "Unknown (perhaps recording was disabled, or this is not an incoming message)";
                    AdapterProcessingTime = adapterProcessingTime.HasValue ? adapterProcessingTime.Value.TotalMilliseconds.ToString() + " ms" : "Unknown (perhaps recording was disabled, or this is not an incoming message)";

                    // Each timestamp is an empty string when its metadata value is absent.
                    Timestamps = new TimestampInfo() 
                                    { 
                                        TCPReadCompleted = in_metadata.m_timestamp.HasValue ? GetDisplayTimestamp(in_metadata.m_timestamp.Value) : "",                              
                                        StartedAdapterProcessing = in_metadata.m_timeStartedAdapterProcessing.HasValue ? GetDisplayTimestamp(in_metadata.m_timeStartedAdapterProcessing.Value) : "",
                                        FinishedAdapterProcessing = in_metadata.m_timeFinishedAdapterProcessing.HasValue ? GetDisplayTimestamp(in_metadata.m_timeFinishedAdapterProcessing.Value) : ""
                                    };                        
				}

                [ReadOnly(true)]
                public string FIXProcessingTime
                {
                    get;
                    set;
                }

                [ReadOnly(true)]
                public string AdapterProcessingTime
                {
                    get;
                    set;
                }

                [ReadOnly(true)]
                public TimestampInfo Timestamps
                {
                    get;
                    set;
                }

                [TypeConverter(typeof(HideClassDescriptor<TimestampInfo>))]
                public struct TimestampInfo
                {
                    [ReadOnly(true)]
                    public string TCPReadCompleted
                    {
                        get;
                        set;
                    }

                    [ReadOnly(true)]
                    public string StartedAdapterProcessing
                    {
                        get;
                        set;
                    }

                    [ReadOnly(true)]
                    public string FinishedAdapterProcessing
                    {
                        get;
                        set;
                    }
                }
            }

            /// <summary>
            /// One dictionary serves both the Type name lookup and the later QuickFix conversion,
            /// so the two stay consistent.
            /// </summary>
            private FIXDictionary m_dictionary;
            private FIXMessage m_message;
            private MetadataDisplay m_metadata;
        }

        
        /// <summary>
        /// Marks a row that did not parse as FIX, using a fixed Sender of asterisks and a fixed
        /// Type label; Timestamp, Symbol and the timing properties are never set and render blank.
        /// Preview and inspection both expose the stored error text.
        /// </summary>
        protected class ParseErrorLogItem : LogItem
        {
            public ParseErrorLogItem(string in_msgString, string[] in_substringsToHighlight, string in_error, object in_userData)
            {
                m_error = in_error;                
                UserData = in_userData;                
                MessageText = in_msgString;
                Sender = "*****";
                Type = "(PARSE ERROR)";

                if (in_substringsToHighlight != null)
                    SubstringsToHighlight = in_substringsToHighlight;
            }

            public override string GeneratePreviewText()
            {
                return m_error;
            }

            public override object GenerateInspectObject()
            {
                return new InspectObjectWrapper(m_error);
            }

            /// <summary>
            /// Shared by ParseErrorLogItem and by TypedMessageLogItem when conversion fails, so
            /// both cases look the same in the property grid.
            /// </summary>
            public class InspectObjectWrapper
            {
                public InspectObjectWrapper(string in_parseError)
                {
                    ParseError = in_parseError;
                }

                public string ParseError { get; private set; }
            }

            private string m_error;
        }


        /// <summary>
        /// Plain log line with Sender fixed to "Log"; Symbol and timing properties are never set.
        /// </summary>
        protected class TextLogItem : LogItem
        {
            public TextLogItem(string in_text, string[] in_substringsToHighlight, DateTime? in_timestamp, object in_userData)
            {
                UserData = in_userData;
                MessageText = in_text;
                Sender = "Log";

                Timestamp = in_timestamp.HasValue ? GetDisplayTimestamp(in_timestamp.Value) : "";
                if (in_substringsToHighlight != null)
                    SubstringsToHighlight = in_substringsToHighlight;

                // An optional leading bracket tag is split on ';' and its second field becomes
                // Type. For example, "[INFO;Session;x] started" yields tags INFO, Session and x,
                // so Type is "Session". With no closing bracket or fewer than two fields, Type
                // stays null.
                if (in_text.Length > 0 && in_text[0] == '[')
                {
                    int tagEnd = in_text.IndexOf(']');

                    if (tagEnd != -1)
                    {
                        string[] tags = in_text.Substring(1, tagEnd - 1).Split(';');

                        if (tags.Length >= 2)
                            Type = tags[1];
                    }
                }
            }

            /// <summary>
            /// Wraps the text for the tooltip by inserting a newline at the last whitespace seen
            /// once a line passes 150 characters. For example, with 200 characters and a space at
            /// index 120, the break goes in at 120 when character 151 is counted. The index then
            /// skips past the inserted newline characters, and the count restarts at 0.
            /// </summary>
            public override string GeneratePreviewText()
            {
                System.Text.StringBuilder formattedText = new System.Text.StringBuilder(MessageText);
                
                int index = 0;
                int lineLength = 0;
                int lastLineEnd = 0;
                for (; index < formattedText.Length; ++index)
                {
                    if (char.IsWhiteSpace(formattedText[index]))
                        lastLineEnd = index;

                    if (++lineLength > 150)
                    {
                        formattedText.Insert(lastLineEnd, Environment.NewLine);
                        lineLength = 0;
                        index += Environment.NewLine.Length;                        
                    }
                }

                return formattedText.ToString();
            }
        }
        
        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The
        /// control's own ToolTip replaces the grid's cell tooltips so that row previews and header
        /// hints share one tip.
        /// </summary>
        public FIXLogWindow()
        {
            InitializeComponent();
            
            m_logWindowToolTip = new ToolTip();
            m_logWindowToolTip.ReshowDelay = 0;
            
            m_messageLog.AutoGenerateColumns = false;
            m_messageLog.ShowCellToolTips = false;            
            m_messageLog.MouseOverColor = Color.AliceBlue;            
            
            // The designer height of the page row is captured before hiding it, so
            // ShowPageControls(true) can restore it.
            m_pageControlDisplayHeight = m_mainLayout.RowStyles[PAGE_CONTROL_ROW_INDEX].Height;
            ShowPageControls(false);

            m_messageLog.CellMouseEnter += new DataGridViewCellEventHandler(MessageLog_OnCellMouseEntered);
            m_messageLog.OnMouseOverRowChanged += new DataGridViewRowEventHandler(MessageLog_OnMouseOverRowChanged);
            m_messageLog.RowsAdded += new DataGridViewRowsAddedEventHandler(MessageLog_RowsAdded);
            m_messageLog.RowsRemoved += new DataGridViewRowsRemovedEventHandler(MessageLog_RowsRemoved);
            m_messageLog.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(MessageLog_CellMouseDoubleClick);
            m_messageLog.CellPainting += new DataGridViewCellPaintingEventHandler(MessageLog_CellPainting);
        }


        /// <summary>
        /// Lazily evaluated; each selected row's bound object is cast to LogItem, in the grid's
        /// SelectedRows order.
        /// </summary>
        public IEnumerable<LogItem> SelectedItems
        {
            get
            {
                return m_messageLog.SelectedRows.Cast<DataGridViewRow>().Select(row => row.DataBoundItem).Cast<LogItem>();
            }
        }


        /// <summary>
        /// AllowUserToAddRows is false, so no placeholder new-row is counted.
        /// </summary>
        public int DisplayedMessageCount
        {
            get
            {
                return m_messageLog.RowCount;
            }
        }


        /// <summary>
        /// DisplayedMessageCountChanged passes through the grid's rows-added or rows-removed
        /// arguments; SelectionChanged fires after the property grid has been updated.
        /// </summary>
        public event EventHandler DisplayedMessageCountChanged;
        public event EventHandler SelectionChanged;
        public event DataGridViewRowEventHandler RowDoubleClicked;


        /// <summary>
        /// Hides the page controls by collapsing the layout's absolute-height row to 0, not by
        /// changing their visibility.
        /// </summary>
        public void ShowPageControls(bool in_show)
        {
            m_mainLayout.RowStyles[PAGE_CONTROL_ROW_INDEX].Height = in_show ? m_pageControlDisplayHeight : 0;
        }


        /// <summary>
        /// The three timing columns are always toggled together and are found by column Name, so
        /// renaming a column breaks the lookup.
        /// </summary>
        public void SetLatencyColumnVisibility(bool in_visible)
        {
            m_messageLog.Columns["m_latency"].Visible = in_visible;
            m_messageLog.Columns["m_FIXProcessingTime"].Visible = in_visible;
            m_messageLog.Columns["m_adapterProcessingTime"].Visible = in_visible;
        }


        /// <summary>
        /// Parses the text and picks the item kind from the result. Only FIX messages use the
        /// latency and dictionary override. Text lines take the metadata timestamp, and parse
        /// errors show no time. An unrecognized result type throws.
        /// </summary>
        protected static LogItem AllocateLogItem(string in_messageText, string[] in_substringsToHighlight, MessageMetadata in_metadata, TimeSpan? in_latency, FIXDictionary? in_dictionaryOverride, object in_userData)
        {
            MessageParseResult parseResult = FIXUtil.ParseMessage(in_messageText);

            switch (parseResult.Type)
            {
                case MessageParseResult.EType.FIXMessage:
                    return new TypedMessageLogItem(parseResult.ParsedMessage, in_messageText, in_substringsToHighlight, in_metadata, in_latency, in_dictionaryOverride, in_userData);
                    
                case MessageParseResult.EType.FIXMessageError:
                    return new ParseErrorLogItem(parseResult.RawString, in_substringsToHighlight, parseResult.ParseError, in_userData);
                    
                case MessageParseResult.EType.Log:
                    return new TextLogItem(parseResult.RawString, in_substringsToHighlight, in_metadata.m_timestamp, in_userData);

                default:
                    throw new Exception("Unknown parse result type: " + parseResult.Type);
            }            
        }


        /// <summary>
        /// FIX time runs from the read timestamp to the start of adapter processing; adapter time
        /// runs from that start to the finish. For example, a read at t, a start at t+4 ms and a
        /// finish at t+10 ms give 4 ms and 6 ms. Each result is null when either of its endpoints
        /// is missing.
        /// </summary>
        private static void CalculateFIXMessageProcessingTimes(MessageMetadata in_metadata, out TimeSpan? out_quickFixProcessingTime, out TimeSpan? out_adapterProcessingTime)
        {
            out_quickFixProcessingTime = (in_metadata.m_timeStartedAdapterProcessing != null && in_metadata.m_timestamp != null) ? (in_metadata.m_timeStartedAdapterProcessing - in_metadata.m_timestamp) : null;
            out_adapterProcessingTime = (in_metadata.m_timeStartedAdapterProcessing != null && in_metadata.m_timeFinishedAdapterProcessing != null) ? (in_metadata.m_timeFinishedAdapterProcessing - in_metadata.m_timeStartedAdapterProcessing) : null;
        }


        /// <summary>
        /// Only a single selected row is inspected; zero or several rows clear the property grid.
        /// The inspect object is rebuilt on every selection, and all its nodes are expanded.
        /// </summary>
        private void OnMessageLogSelectionChanged(object in_sender, EventArgs in_args)
        {
            if (m_messageLog.SelectedRows.Count == 1)
            {
                LogItem logItem = (LogItem)m_messageLog.SelectedRows[0].DataBoundItem;
                m_messageProperties.SelectedObject = logItem.GenerateInspectObject();
                m_messageProperties.ExpandAllGridItems();
            }
            else
                m_messageProperties.SelectedObject = null;

            if (SelectionChanged != null)
                SelectionChanged(this, in_args);
        }


        /// <summary>
        /// Any old preview is hidden first. Null arguments mean the pointer left all rows, so
        /// nothing new is shown. The tip is placed 10 pixels right of the cursor at the row's
        /// bottom edge so it doesn't cover the hovered row, and items whose preview is null show no
        /// tip.
        /// </summary>
        private void MessageLog_OnMouseOverRowChanged(object sender, DataGridViewRowEventArgs in_args)
        {
            m_logWindowToolTip.Hide(m_messageLog);

            if (in_args != null)
            {
                LogItem logItem = (LogItem)in_args.Row.DataBoundItem;
                string previewStr = logItem.GeneratePreviewText();

                if (previewStr != null)
                {
                    Point cursorLocation = m_messageLog.PointToClient(Cursor.Position);
                    Rectangle rowRect = m_messageLog.GetRowDisplayRectangle(in_args.Row.Index, false);
                    Point toolTipLocation = new Point(cursorLocation.X + 10, rowRect.Bottom);

                    m_logWindowToolTip.Show(previewStr, m_messageLog, toolTipLocation);
                }
            }
        }


        /// <summary>
        /// Row index -1 is the header row, so hovering a real column header shows that column's
        /// ToolTipText; entering any other cell hides the shared tip.
        /// </summary>
        private void MessageLog_OnCellMouseEntered(object sender, DataGridViewCellEventArgs in_args)
        {
            if (in_args.RowIndex == -1 && in_args.ColumnIndex != -1)
            {
                string tooltipText = m_messageLog.Columns[in_args.ColumnIndex].HeaderCell.ToolTipText.ToString();
                m_logWindowToolTip.Show(tooltipText, m_messageLog);
                return;
            }

            m_logWindowToolTip.Hide(m_messageLog);
        }


        private void MessageLog_RowsRemoved(object in_sender, DataGridViewRowsRemovedEventArgs in_args)
        {
            if (DisplayedMessageCountChanged != null)
                DisplayedMessageCountChanged(this, in_args);
        }


        private void MessageLog_RowsAdded(object in_sender, DataGridViewRowsAddedEventArgs in_args)
        {
            if (DisplayedMessageCountChanged != null)
                DisplayedMessageCountChanged(this, in_args);
        }


        /// <summary>
        /// Double-clicks on the header row (index -1) are ignored.
        /// </summary>
        private void MessageLog_CellMouseDoubleClick(object in_sender, DataGridViewCellMouseEventArgs in_args)
        {
            if (RowDoubleClicked != null && in_args.RowIndex >= 0)
                RowDoubleClicked(this, new DataGridViewRowEventArgs(m_messageLog.Rows[in_args.RowIndex]));
        }


        /// <summary>
        /// When a row has highlight substrings, the handler takes over the painting. It paints the
        /// background, draws a box behind the first case-insensitive match of each non-empty
        /// substring, then paints the text last so it sits above the boxes.
        /// </summary>
        private void MessageLog_CellPainting(object in_sender, DataGridViewCellPaintingEventArgs io_args)
        {
            if (io_args != null && io_args.RowIndex >= 0 && io_args.ColumnIndex >= 0)
            {
                LogItem logItem = (LogItem)m_messageLog.Rows[io_args.RowIndex].DataBoundItem;

                if (logItem != null && logItem.SubstringsToHighlight != null)
                {                    
                    io_args.Handled = true;
                    io_args.PaintBackground(io_args.CellBounds, true);

                    foreach (string substr in logItem.SubstringsToHighlight)
                    {
                        if (!string.IsNullOrEmpty(substr))
                        {
                            string cellText = io_args.FormattedValue.ToString();
                            int subStrIndex = cellText.IndexOf(substr, StringComparison.CurrentCultureIgnoreCase);
                            
                            if (subStrIndex >= 0)
                            {
                                Rectangle highlightRect = new Rectangle();
                                highlightRect.Y = io_args.CellBounds.Y + 2;
                                highlightRect.Height = io_args.CellBounds.Height - 5;

                                string beforeHighlight = cellText.Substring(0, subStrIndex);
                                string highlight = cellText.Substring(subStrIndex, substr.Length);

                                // Box position and width come from measuring the text before and
                                // at the match in the cell font; the fixed offsets below narrow
                                // the box against those measured widths, and a near-zero prefix
                                // pins it 2 pixels inside the cell's left edge.
                                Size beforeSize = TextRenderer.MeasureText(io_args.Graphics, beforeHighlight, io_args.CellStyle.Font, io_args.CellBounds.Size);
                                Size highlightSize = TextRenderer.MeasureText(io_args.Graphics, highlight, io_args.CellStyle.Font, io_args.CellBounds.Size);

                                if (beforeSize.Width > 5)
                                    highlightRect.X = io_args.CellBounds.X + beforeSize.Width - 5;
                                else
                                    highlightRect.X = io_args.CellBounds.X + 2;

                                highlightRect.Width = highlightSize.Width - 6;

                                SolidBrush highlightBrush = null;
                                // Selected rows get a darker gold so the box stays visible against
                                // the selection color; each brush is disposed right after its
                                // single fill.
                                if ((io_args.State & DataGridViewElementStates.Selected) != 0)
                                    highlightBrush = new SolidBrush(Color.DarkGoldenrod);
                                else
                                    highlightBrush = new SolidBrush(Color.Gold);

                                io_args.Graphics.FillRectangle(highlightBrush, highlightRect);
                                highlightBrush.Dispose();
                            }
                        }
                    }
                }

                io_args.PaintContent(io_args.CellBounds);
            }
        }
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds a two-row layout: a split container with the message grid on the left and the
        /// property grid on the right, and beneath it a 32-pixel page-control row. Column
        /// DataPropertyName values must match LogItem property names.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gotoFirstPage = new System.Windows.Forms.Button();
            this.m_gotoLastPage = new System.Windows.Forms.Button();
            this.m_messageProperties = new System.Windows.Forms.PropertyGrid();
            this.m_logSplit = new System.Windows.Forms.SplitContainer();
            this.m_pageControlsPanel = new System.Windows.Forms.Panel();
            this.m_maxPageLabel = new System.Windows.Forms.Label();
            this.m_pageCombo = new System.Windows.Forms.NumericUpDown();
            this.m_mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_messageLog = new ElraTec.LogWindowDataGridView();
            this.m_timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_latency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_FIXProcessingTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_adapterProcessingTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_direction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Label label1 = new System.Windows.Forms.Label();
            Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_logSplit)).BeginInit();
            this.m_logSplit.Panel1.SuspendLayout();
            this.m_logSplit.Panel2.SuspendLayout();
            this.m_logSplit.SuspendLayout();
            this.m_pageControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pageCombo)).BeginInit();
            this.m_mainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_messageLog)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(29, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 0;
            label1.Text = "Page";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(108, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(16, 13);
            label2.TabIndex = 6;
            label2.Text = "of";
            // 
            // m_gotoFirstPage
            // 
            this.m_gotoFirstPage.Image = global::ElraTec.Properties.Resources.GotoFirstRow_287;
            this.m_gotoFirstPage.Location = new System.Drawing.Point(3, 3);
            this.m_gotoFirstPage.Name = "m_gotoFirstPage";
            this.m_gotoFirstPage.Size = new System.Drawing.Size(20, 20);
            this.m_gotoFirstPage.TabIndex = 1;
            this.m_gotoFirstPage.UseVisualStyleBackColor = true;
            // 
            // m_gotoLastPage
            // 
            this.m_gotoLastPage.Image = global::ElraTec.Properties.Resources.GotoLastRow_288;
            this.m_gotoLastPage.Location = new System.Drawing.Point(158, 3);
            this.m_gotoLastPage.Name = "m_gotoLastPage";
            this.m_gotoLastPage.Size = new System.Drawing.Size(20, 20);
            this.m_gotoLastPage.TabIndex = 3;
            this.m_gotoLastPage.UseVisualStyleBackColor = true;
            // 
            // m_messageProperties
            // 
            this.m_messageProperties.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_messageProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_messageProperties.Location = new System.Drawing.Point(0, 0);
            this.m_messageProperties.Name = "m_messageProperties";
            this.m_messageProperties.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.m_messageProperties.Size = new System.Drawing.Size(343, 531);
            this.m_messageProperties.TabIndex = 0;
            this.m_messageProperties.ToolbarVisible = false;
            // 
            // m_logSplit
            // 
            this.m_logSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_logSplit.Location = new System.Drawing.Point(3, 3);
            this.m_logSplit.Name = "m_logSplit";
            // 
            // m_logSplit.Panel1
            // 
            this.m_logSplit.Panel1.Controls.Add(this.m_messageLog);
            // 
            // m_logSplit.Panel2
            // 
            this.m_logSplit.Panel2.Controls.Add(this.m_messageProperties);
            this.m_logSplit.Size = new System.Drawing.Size(1230, 531);
            this.m_logSplit.SplitterDistance = 883;
            this.m_logSplit.TabIndex = 1;
            // 
            // m_pageControlsPanel
            // 
            this.m_pageControlsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.m_pageControlsPanel.Controls.Add(this.m_maxPageLabel);
            this.m_pageControlsPanel.Controls.Add(label2);
            this.m_pageControlsPanel.Controls.Add(this.m_pageCombo);
            this.m_pageControlsPanel.Controls.Add(this.m_gotoLastPage);
            this.m_pageControlsPanel.Controls.Add(this.m_gotoFirstPage);
            this.m_pageControlsPanel.Controls.Add(label1);
            this.m_pageControlsPanel.Location = new System.Drawing.Point(527, 540);
            this.m_pageControlsPanel.Name = "m_pageControlsPanel";
            this.m_pageControlsPanel.Size = new System.Drawing.Size(182, 26);
            this.m_pageControlsPanel.TabIndex = 3;
            // 
            // m_maxPageLabel
            // 
            this.m_maxPageLabel.AutoSize = true;
            this.m_maxPageLabel.Location = new System.Drawing.Point(122, 6);
            this.m_maxPageLabel.Name = "m_maxPageLabel";
            this.m_maxPageLabel.Size = new System.Drawing.Size(31, 13);
            this.m_maxPageLabel.TabIndex = 7;
            this.m_maxPageLabel.Text = "9999";
            // 
            // m_pageCombo
            // 
            this.m_pageCombo.Location = new System.Drawing.Point(65, 4);
            this.m_pageCombo.Name = "m_pageCombo";
            this.m_pageCombo.Size = new System.Drawing.Size(40, 20);
            this.m_pageCombo.TabIndex = 5;
            // 
            // m_mainLayout
            // 
            this.m_mainLayout.ColumnCount = 1;
            this.m_mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainLayout.Controls.Add(this.m_logSplit, 0, 0);
            this.m_mainLayout.Controls.Add(this.m_pageControlsPanel, 0, 1);
            this.m_mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainLayout.Location = new System.Drawing.Point(0, 0);
            this.m_mainLayout.Name = "m_mainLayout";
            this.m_mainLayout.RowCount = 2;
            this.m_mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_mainLayout.Size = new System.Drawing.Size(1236, 569);
            this.m_mainLayout.TabIndex = 4;
            // 
            // m_messageLog
            // 
            this.m_messageLog.AllowUserToAddRows = false;
            this.m_messageLog.AllowUserToDeleteRows = false;
            this.m_messageLog.AllowUserToOrderColumns = true;
            this.m_messageLog.AllowUserToResizeRows = false;
            this.m_messageLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_messageLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_timestamp,
            this.m_latency,
            this.m_FIXProcessingTime,
            this.m_adapterProcessingTime,
            this.m_direction,
            this.m_type,
            this.m_symbol,
            this.m_text});
            this.m_messageLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_messageLog.Location = new System.Drawing.Point(0, 0);
            this.m_messageLog.Name = "m_messageLog";
            this.m_messageLog.ReadOnly = true;
            LogWindowDataGridView.DefaultRowColorProvider defaultRowColorProvider1 = new LogWindowDataGridView.DefaultRowColorProvider();
            this.m_messageLog.RowColorProvider = defaultRowColorProvider1;
            this.m_messageLog.RowHeadersVisible = false;
            this.m_messageLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_messageLog.Size = new System.Drawing.Size(883, 531);
            this.m_messageLog.TabIndex = 0;
            this.m_messageLog.SelectionChanged += new System.EventHandler(this.OnMessageLogSelectionChanged);
            // 
            // m_timestamp
            // 
            this.m_timestamp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.m_timestamp.DataPropertyName = "Timestamp";
            this.m_timestamp.HeaderText = "UTC Timestamp (local)";
            this.m_timestamp.MinimumWidth = 90;
            this.m_timestamp.Name = "m_timestamp";
            this.m_timestamp.ReadOnly = true;
            this.m_timestamp.ToolTipText = "Time at which the entry was timestamped on the machine that generated the file (i" +
    "f available)";
            this.m_timestamp.Width = 90;
            // 
            // m_latency
            // 
            this.m_latency.DataPropertyName = "Latency";
            this.m_latency.HeaderText = "Latency (network)";
            this.m_latency.Name = "m_latency";
            this.m_latency.ReadOnly = true;
            this.m_latency.ToolTipText = "Time elapsed between the remote (sender-supplied) timestamp and the local timesta" +
    "mp (for FBL files, this is the time at which the message was read from the TCP q" +
    "ueue)";
            this.m_latency.Width = 50;
            // 
            // m_FIXProcessingTime
            // 
            this.m_FIXProcessingTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_FIXProcessingTime.DataPropertyName = "FIXProcessingTime";
            this.m_FIXProcessingTime.HeaderText = "FIX Processing Time";
            this.m_FIXProcessingTime.Name = "m_FIXProcessingTime";
            this.m_FIXProcessingTime.ReadOnly = true;
            this.m_FIXProcessingTime.ToolTipText = "Time spent, after pulling the raw message out of TCP, on validation and conversio" +
    "n to a FIX data structure";
            this.m_FIXProcessingTime.Width = 50;
            // 
            // m_adapterProcessingTime
            // 
            this.m_adapterProcessingTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_adapterProcessingTime.DataPropertyName = "AdapterProcessingTime";
            this.m_adapterProcessingTime.HeaderText = "Adapter Processing Time";
            this.m_adapterProcessingTime.Name = "m_adapterProcessingTime";
            this.m_adapterProcessingTime.ReadOnly = true;
            this.m_adapterProcessingTime.ToolTipText = "Time spent, after FIX processing, to process the FIX message in an adapter-specif" +
    "ic way within the dranoLio Hub";
            this.m_adapterProcessingTime.Width = 50;
            // 
            // m_direction
            // 
            this.m_direction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_direction.DataPropertyName = "Sender";
            this.m_direction.HeaderText = "Sender";
            this.m_direction.Name = "m_direction";
            this.m_direction.ReadOnly = true;
            this.m_direction.ToolTipText = "Identifies the sending entity, if available";
            this.m_direction.Width = 70;
            // 
            // m_type
            // 
            this.m_type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_type.DataPropertyName = "Type";
            this.m_type.HeaderText = "Type";
            this.m_type.Name = "m_type";
            this.m_type.ReadOnly = true;
            this.m_type.ToolTipText = "Type of the message, if available";
            this.m_type.Width = 110;
            // 
            // m_symbol
            // 
            this.m_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_symbol.DataPropertyName = "Symbol";
            this.m_symbol.HeaderText = "Symbol";
            this.m_symbol.Name = "m_symbol";
            this.m_symbol.ReadOnly = true;
            this.m_symbol.ToolTipText = "Financial instrument symbol involved in the message, if available";
            this.m_symbol.Width = 75;
            // 
            // m_text
            // 
            this.m_text.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_text.DataPropertyName = "MessageText";
            this.m_text.HeaderText = "Text";
            this.m_text.Name = "m_text";
            this.m_text.ReadOnly = true;
            this.m_text.ToolTipText = "Full text of the message";
            // 
            // FIXLogWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_mainLayout);
            this.Name = "FIXLogWindow";
            this.Size = new System.Drawing.Size(1236, 569);
            this.m_logSplit.Panel1.ResumeLayout(false);
            this.m_logSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_logSplit)).EndInit();
            this.m_logSplit.ResumeLayout(false);
            this.m_pageControlsPanel.ResumeLayout(false);
            this.m_pageControlsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pageCombo)).EndInit();
            this.m_mainLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_messageLog)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Height of the page row as built by InitializeComponent; ShowPageControls(true) restores
        /// it.
        /// </summary>
        private readonly float m_pageControlDisplayHeight;

        /// <summary>
        /// One tip serves both header hints and row previews, so showing either replaces the other.
        /// </summary>
        private ToolTip m_logWindowToolTip;
        private IContainer components;
        /// <summary>
        /// Second row of m_mainLayout, which holds m_pageControlsPanel.
        /// </summary>
        private const int PAGE_CONTROL_ROW_INDEX = 1;


        private PropertyGrid m_messageProperties;
        private SplitContainer m_logSplit;
        private Panel m_pageControlsPanel;
        private TableLayoutPanel m_mainLayout;
        /// <summary>
        /// Exposed to derived windows, which drive paging; nothing here wires their events.
        /// </summary>
        protected Button m_gotoFirstPage;
        protected Button m_gotoLastPage;
        protected NumericUpDown m_pageCombo;
        protected Label m_maxPageLabel;
        internal LogWindowDataGridView m_messageLog;
        private DataGridViewTextBoxColumn m_timestamp;
        private DataGridViewTextBoxColumn m_latency;
        private DataGridViewTextBoxColumn m_FIXProcessingTime;
        private DataGridViewTextBoxColumn m_adapterProcessingTime;
        private DataGridViewTextBoxColumn m_direction;
        private DataGridViewTextBoxColumn m_type;
        private DataGridViewTextBoxColumn m_symbol;
        private DataGridViewTextBoxColumn m_text;
    }
}
