/*
 * Drives the viewer's search end to end and checks what it finds. The nested Search helper walks
 * from the viewer to its search handler, then to the handler's results window, that window's log
 * window and its grid. It types terms, mode and latency floor into the toolbar, starts the search
 * and reads each hit's message index out of the grid. One test runs several modes in turn on one
 * loaded log, then checks the time-range filter, the recent-terms list and jumping from a hit.
 * Another calls the static RunSearch with a hand-built context to check cancellation and the hit
 * cap, and the last checks ViewerSettings' term list on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElraTec;
using ElraTec.Tests;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>The search toolbar, its background search and FIXSearchResultsWindow.</summary>
    public class SearchTests
    {
        /// <summary>
        /// Built once per viewer, so every Run reuses the same handler and results window; the
        /// caller owns Results and must dispose it.
        /// </summary>
        private sealed class Search
        {
            public readonly Viewer Viewer;
            public readonly SearchHandler Handler;
            public readonly FIXSearchResultsWindow Results;
            public readonly RealtimeFIXLogWindow ResultsLog;
            public readonly DataGridView ResultsGrid;

            public Search(Viewer in_viewer)
            {
                Viewer = in_viewer;
                // These strings name private fields, which the compiler never checks, so renaming
                // any field in this chain surfaces only when a test runs.
                Handler = in_viewer.Field<SearchHandler>("m_searchHandler");
                Results = (FIXSearchResultsWindow)Ui.Field(Handler, "m_resultsWindow");
                ResultsLog = (RealtimeFIXLogWindow)Ui.Field(Results, "m_logWindow");
                ResultsGrid = (DataGridView)Ui.Field(ResultsLog, "m_messageLog");
            }

            /// <summary>
            /// Read anew on every call, so the condition given to Ui.PumpUntil sees the label
            /// change.
            /// </summary>
            public string State { get { return ((Label)Ui.Field(Results, "m_stateLabel")).Text; } }

            /// <summary>Enters the toolbar values, runs the search and returns the hits' message indices.</summary>
            public int[] Run(string in_terms, SearchHandler.SearchMode in_mode, int in_minLatencyMS = -1)
            {
                Viewer.Field<ToolStripSearchCombo>("m_tsSearchCombo").Control.Text = in_terms;
                Viewer.Field<ToolStripComboBox>("m_tsSearchModeCombo").ComboBox.SelectedItem = in_mode;
                Viewer.Field<ToolStripNumericUpDown>("m_minLatencyMS").Value = in_minLatencyMS;
                // The search starts through the handler's own event method, with a null sender and
                // empty arguments, in place of a click.
                Ui.Call(Handler, "SearchCombo_OnSearch", null, EventArgs.Empty);
                // Hits are read only after the state label reads exactly "Search Complete".
                Ui.PumpUntil(() => State == "Search Complete");
                // The results log window's append-timer handler is run once by hand before the
                // grid is read, rather than waiting for its timer.
                Ui.Call(ResultsLog, "appendTimer_Tick", null, EventArgs.Empty);
                // Each row is bound to a FIXLogWindow.LogItem whose UserData holds the message
                // index as a boxed int; any other value there makes the cast throw.
                return ResultsGrid.Rows.Cast<DataGridViewRow>().Select(r => (int)((FIXLogWindow.LogItem)r.DataBoundItem).UserData).ToArray();
            }
        }

        [Fact]
        public void Search_Modes_Latency_History_AndJumpToHit()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    // Latency 6 ms, but 23 ms for orders 30 to 39.
                    var records = Viewer.Orders(40).ToList();
                    foreach (var record in records.Skip(30))
                        record.Finished = record.Timestamp.Value.AddMilliseconds(20);
                    // A version 2 log keeps each record's timestamp and finished time, which the
                    // latency run relies on.
                    viewer.Load(viewer.Files.WriteBinary("day.fbl", 2, records));
                    var search = new Search(viewer);
                    try
                    {
                        // Terms are split at commas and matched regardless of case, so "s17" finds
                        // the S17 order.
                        Assert.Equal(new[] { 17, 23 }, search.Run("s17, S23", SearchHandler.SearchMode.MatchAny));
                        // MatchAll needs every term in the same message: order 17 has both S17 and
                        // ORD17, but no message has S17 together with ORD23.
                        Assert.Equal(new[] { 17 }, search.Run("S17, ORD17", SearchHandler.SearchMode.MatchAll));
                        Assert.Empty(search.Run("S17, ORD23", SearchHandler.SearchMode.MatchAll));
                        // MatchExactString treats the whole text, comma included, as one string;
                        // no message contains "S17, ORD17", while "=s23" matches order 23 only.
                        Assert.Empty(search.Run("S17, ORD17", SearchHandler.SearchMode.MatchExactString));
                        Assert.Equal(new[] { 23 }, search.Run("=s23", SearchHandler.SearchMode.MatchExactString));
                        // Every order contains CLIENT, so the 10 ms floor alone narrows the hits
                        // to orders 30 to 39, whose latency is 23 ms.
                        Assert.Equal(Enumerable.Range(30, 10), search.Run("CLIENT", SearchHandler.SearchMode.MatchAny, 10));

                        // Only the time range is searched.
                        viewer.LogWindow.MessageDataStore.SetRangeFilter(Viewer.Start.AddMilliseconds(200), Viewer.Start.AddMilliseconds(400));
                        // Order 17 lies outside the range, so of the two terms only S23 yields a
                        // hit.
                        Assert.Equal(new[] { 23 }, search.Run("S23, S17", SearchHandler.SearchMode.MatchAny));

                        // The list is newest first with no duplicates: the repeated "S17, ORD17"
                        // moved to the front when it was run a second time, then three later
                        // searches pushed it to fourth place.
                        Assert.Equal(new[] { "S23, S17", "CLIENT", "=s23", "S17, ORD17", "S17, ORD23", "s17, S23" }, XMLAppSettings<ViewerSettings>.Default.MRUSearchTerms);
                        // The toolbar combo's history holds the same terms as the settings.
                        Assert.Equal(XMLAppSettings<ViewerSettings>.Default.MRUSearchTerms, ((SearchCombo)viewer.Field<ToolStripSearchCombo>("m_tsSearchCombo").Control).SearchHistory);

                        // Double-clicking the hit selects message 23 in the main grid (row 3 of the range).
                        Ui.Call(search.Results, "LogWindow_RowDoubleClicked", null, new DataGridViewRowEventArgs(search.ResultsGrid.Rows[0]));
                        Assert.Equal(new[] { 3 }, viewer.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                        Assert.Equal("S23", viewer.Cell(3, "Symbol"));
                    }
                    finally
                    {
                        // Disposed in finally so that a failed assertion still releases the
                        // results window.
                        search.Results.Dispose();
                    }
                }
            });
        }

        [Fact]
        public void RunSearch_StopsWhenCancelled_AndAt100000Hits()
        {
            Ui.Run(() =>
            {
                using (var files = new LogFiles())
                using (var results = new FIXSearchResultsWindow())
                {
                    // The file has one line more than the 100,000-hit cap, and every line contains
                    // "x", so a full MatchAny run reaches the cap.
                    string path = files.WriteText("many.log", Enumerable.Repeat("x", 100001));
                    // The count is checked after each run; the cancelled run adds nothing, so the
                    // second count comes from that run alone.
                    var items = (ProtectedBindingList<FIXLogWindow.LogItem>)Ui.Field(Ui.Field(results, "m_logWindow"), "m_logItems");
                    Func<CancellationToken, string> run = token =>
                    {
                        // A fresh stream is opened for every run and disposed after it, so no
                        // stream is shared between the two runs.
                        using (var stream = FIXSequentialMessageStream.AllocateStream(path))
                        {
                            // SearchTaskContext is a non-public nested type, so it is created by
                            // reflection and its fields are set by name.
                            Type contextType = typeof(SearchHandler).GetNestedType("SearchTaskContext", System.Reflection.BindingFlags.NonPublic);
                            object context = Activator.CreateInstance(contextType);
                            // Type.GetField with no flags finds only public instance fields; a
                            // wrong name returns null, and SetValue then throws.
                            Action<string, object> set = (name, value) => contextType.GetField(name).SetValue(context, value);
                            set("ResultsWindow", results);
                            set("SearchStream", stream);
                            set("MessageCountToSearch", 100001);
                            set("SearchText", "x");
                            set("SearchMode", SearchHandler.SearchMode.MatchAny);
                            set("SearchMinLatency", TimeSpan.FromMilliseconds(-1));
                            // RunSearch is static and non-public; its result is compared through
                            // its ToString text, here "Canceled" or "MaxResults".
                            object end = typeof(SearchHandler).GetMethod("RunSearch", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                                .Invoke(null, new object[] { new IProgress<int>[] { results.Progress }, token, context });
                            return end.ToString();
                        }
                    };

                    // The results window's Cancel button cancels the running search.
                    var cancel = new CancellationTokenSource();
                    // The task handed to the window comes from a TaskCompletionSource that is
                    // never completed.
                    results.StartAsyncSearch(new TaskCompletionSource<bool>().Task, cancel);
                    // Cancel is clicked before RunSearch starts, so the token is already cancelled
                    // on entry.
                    Ui.Call(results, "CancelButton_Click", null, EventArgs.Empty);
                    Assert.Equal("Canceled", run(cancel.Token));
                    Assert.Equal(0, items.Count);

                    // With no cancellation, the run stops at 100,000 hits even though 100,001
                    // lines match.
                    Assert.Equal("MaxResults", run(CancellationToken.None));
                    Assert.Equal(100000, items.Count);
                }
            });
        }

        [Fact]
        public void SearchHistory_KeepsLast20Terms_MovingRepeatsToFront()
        {
            var settings = new ViewerSettings();
            for (int i = 0; i < 25; ++i)
                settings.AddMRUSearchTerm("t" + i);
            settings.AddMRUSearchTerm("t10");
            // The 25 adds leave t24 down to t5, which is 20 terms; t10 is already among them, so
            // it moves to the front instead of being added again, nothing drops out, and t5 stays
            // last.
            Assert.Equal(new[] { "t10", "t24", "t23" }, settings.MRUSearchTerms.Take(3));
            Assert.Equal(20, settings.MRUSearchTerms.Count);
            Assert.Equal("t5", settings.MRUSearchTerms.Last());
        }
    }
}
