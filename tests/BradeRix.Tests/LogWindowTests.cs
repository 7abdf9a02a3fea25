/*
 * Tests the paging controls of the viewer's MessageStoreFIXLogWindow by swapping in a data store
 * that pages by 10. It also tests ElraTec's RealtimeFIXLogWindow, whose appends are queued and
 * shown only when its timer fires. Both tests read the grids' bound LogItem objects and private
 * fields by name to check rows, senders, pages and the timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using ElraTec.Tests;
using QuickFix;
using VALNOLIN.DotNet.FIXMessageStream;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>Paging of the viewer's log window, and ElraTec's RealtimeFIXLogWindow.</summary>
    public class LogWindowTests
    {
        [Fact]
        public void Paging_FirstLastAndPageNumber_AndJumpToMessageOnAnotherPage()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string path = viewer.Binary("day.fbl", 25);
                    viewer.Load(path);
                    MessageStoreFIXLogWindow window = viewer.LogWindow;
                    var pageCombo = (NumericUpDown)Ui.Field(window, "m_pageCombo");
                    var maxPage = (Label)Ui.Field(window, "m_maxPageLabel");
                    Assert.Equal("1", maxPage.Text);

                    // A page holds a million messages in the viewer: here the same store pages by 10.
                    var stream = new FIXChunkedMessageStream(path, FIXChunkedMetadata.Load(FIXSequentialMessageStream.GetStreamMetadataPath(path)));
                    // The same file is opened again as a chunked stream over its saved metadata
                    // and wrapped in a store of 10 messages a page. That store is bound to the
                    // grid in place of the viewer's store, which is then disposed.
                    var store = new FIXMessageStreamDataStore(stream, 10, window);
                    var loaded = window.MessageDataStore;
                    viewer.Grid.DataSource = store;
                    loaded.Dispose();

                    // 25 messages at 10 a page make 3 pages, so the maximum page label reads 3 and
                    // turns red, and page 1 shows 10 rows.
                    Assert.Equal("3", maxPage.Text);
                    Assert.Equal(System.Drawing.Color.Red, maxPage.BackColor);
                    Assert.Equal(10, viewer.Grid.RowCount);

                    Ui.Call(window, "GotoLastPage_Click", null, EventArgs.Empty);
                    // The last page holds messages 20 to 24: five rows, starting at S20.
                    Assert.Equal(3, pageCombo.Value);
                    Assert.Equal(5, viewer.Grid.RowCount);
                    Assert.Equal("S20", viewer.Cell(0, "Symbol"));

                    pageCombo.Value = 2;
                    // The page box counts from 1 while CurrentPageIndex counts from 0, so page 2
                    // is index 1 and starts at S10.
                    Assert.Equal(1, store.CurrentPageIndex);
                    Assert.Equal("S10", viewer.Cell(0, "Symbol"));

                    Ui.Call(window, "GotoFirstPage_Click", null, EventArgs.Empty);
                    Assert.Equal("S0", viewer.Cell(0, "Symbol"));

                    // Message 23 lies on page 3 (index 2, messages 20 to 24), so jumping to it
                    // changes the page and selects that one row only.
                    window.JumpToMessage(23);
                    Assert.Equal(3, pageCombo.Value);
                    Assert.Equal(new[] { "S23" }, viewer.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => ((FIXLogWindow.LogItem)r.DataBoundItem).Symbol));
                }
            });
        }

        [Fact]
        public void RealtimeLogWindow_AppendsOnTimer_SavesAndClears()
        {
            Ui.Run(() =>
            {
                using (var files = new LogFiles())
                using (var form = new Form())
                {
                    var window = new RealtimeFIXLogWindow { Dock = DockStyle.Fill };
                    form.Controls.Add(window);
                    form.CreateControl();
                    var grid = (DataGridView)Ui.Field(window, "m_messageLog");

                    var sessionID = new SessionID("FIX.4.4", "CLIENT", "BROKER");
                    FIXDictionary dictionary = FIXStandardDictionaries.GetFIXDictionary("FIX.4.4");
                    new Session(sessionID, dictionary.SessionDictionary, dictionary.AppDictionary);
                    string order = LogFiles.Order("20240105-10:00:00.000", "IBM");
                    DateTime stamped = Viewer.Start.AddMilliseconds(4);

                    // The four appends cover a plain log line, a raw message with metadata and
                    // user data, a parsed message for the session, and a bad message with its
                    // error text. None of them reaches the grid until the append timer fires.
                    window.Deferred_AppendMessage("session started");
                    window.Deferred_AppendMessage(order, new MessageMetadata { m_timestamp = stamped }, TimeSpan.FromMilliseconds(4), null, "user data");
                    window.Deferred_AppendMessage(FIXUtil.ParseMessage(order).ParsedMessage, order, stamped, sessionID);
                    window.Deferred_AppendMessage("8=FIX.4.4|garbage", "bad checksum", sessionID);
                    Assert.Equal(0, grid.RowCount);

                    Ui.PumpUntil(() => grid.RowCount == 4);
                    // The plain text is shown as from Log, both orders as from their SenderCompID
                    // CLIENT, and the unparsable message as from *****.
                    Assert.Equal(new[] { "Log", "CLIENT", "CLIENT", "*****" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((FIXLogWindow.LogItem)r.DataBoundItem).Sender));
                    Assert.Equal("ORDER_SINGLE", ((FIXLogWindow.LogItem)grid.Rows[2].DataBoundItem).Type);

                    string saved = files.PathOf("session.txt");
                    window.SaveLogFile(saved);
                    string[] lines = File.ReadAllLines(saved);
                    // Each saved line is the bracketed timestamp, a tab, and the message with its
                    // SOH separators turned to spaces. The plain line has no timestamp, so its
                    // brackets are empty.
                    Assert.Equal("[]\tsession started", lines[0]);
                    Assert.Equal("[01/05/24 - 10:00:00.004]\t" + order.Replace('\u0001', ' '), lines[1]);
                    Assert.Equal(4, lines.Length);

                    window.Clear();
                    Assert.Equal(0, grid.RowCount);

                    var timer = (System.Windows.Forms.Timer)Ui.Field(window, "m_appendTimer");
                    // Disposing the window stops its append timer.
                    window.Dispose();
                    Assert.False(timer.Enabled);
                }
            });
        }
    }
}
