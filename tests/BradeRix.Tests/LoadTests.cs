/*
 * Exercises how the viewer opens logs: it refuses to start when the licence check fails, and loads
 * a log given as a start argument. It fills the grid, property grid and title from binary and text
 * logs, and reuses the metadata file on Reload. It keeps the recent-files list both in the menu
 * and in the settings file. Logs are written by the Viewer's helpers with a given message count,
 * and rows are read back by column name through viewer.Cell.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>Start, File > Load, Reload and the recent-files entries.</summary>
    public class LoadTests
    {
        /// <summary>
        /// Settings are saved as BradeRixSettings.xml in the test's base directory. The
        /// recent-files test reads this file to see which paths were persisted.
        /// </summary>
        private static string SettingsFile { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BradeRixSettings.xml"); } }

        [Fact]
        public void Start_LicenceRefused_ShowsMessageAndClosesWindow()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    // Showing the window runs the licence check. The refusal dialog is answered,
                    // and the pump waits until the window has disposed itself, with no log loaded.
                    var seen = Ui.AnswerDialogs(() =>
                    {
                        viewer.Window.Show();
                        Ui.PumpUntil(() => viewer.Window.IsDisposed);
                    });
                    Assert.Contains(seen, text => text.StartsWith("Licensing Error") && text.Contains("stand-in"));
                    Assert.True(viewer.Window.IsDisposed);
                    Assert.Null(viewer.LogWindow.DisplayedLogFilePath);
                }
            });
        }

        [Fact]
        public void LoadLogFile_StartArgument_LoadsExistingFile_AndRefusesMissingOne()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    // A missing path returns false and adds no recent-files entry. The title stays
                    // bare because no log is open.
                    Assert.False(viewer.Load(viewer.Files.PathOf("missing.log")));
                    Assert.Empty(XMLAppSettings<ViewerSettings>.Default.MRULogFiles);
                    Assert.Equal("BradeRix", viewer.Window.Text);

                    Assert.True(viewer.Load(viewer.Text("day.log", 5)));
                    Assert.Equal(5, viewer.Grid.RowCount);
                    Assert.True(viewer.Field<ToolStripMenuItem>("m_tsFileExportRangeMenuItem").Enabled);
                }
            });
        }

        [Fact]
        public void Load_BinaryAndTextLogs_FillGridColumnsPropertyGridAndTitle()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string binary = viewer.Binary("trades.fbl", 30);
                    Assert.True(viewer.Load(binary));
                    Assert.Equal("trades.fbl - BradeRix", viewer.Window.Text);
                    // Loading a binary log writes a metadata file beside it, at the path that
                    // GetStreamMetadataPath gives.
                    Assert.True(File.Exists(FIXSequentialMessageStream.GetStreamMetadataPath(binary)));
                    Assert.Equal(30, viewer.Grid.RowCount);
                    // Row 2 is the third message, stamped 3 ms plus 2 × 10 ms, which gives
                    // 10:00:00.023. Its symbol S2 follows the S-plus-index naming of the generated
                    // orders.
                    Assert.Equal("01/05/24 - 10:00:00.023", viewer.Cell(2, "Timestamp"));
                    Assert.Equal("6 ms", viewer.Cell(2, "Latency"));
                    Assert.Equal("1 ms", viewer.Cell(2, "FIXProcessingTime"));
                    Assert.Equal("2 ms", viewer.Cell(2, "AdapterProcessingTime"));
                    Assert.Equal("CLIENT", viewer.Cell(2, "Sender"));
                    Assert.Equal("ORDER_SINGLE", viewer.Cell(2, "Type"));
                    Assert.Equal("S2", viewer.Cell(2, "Symbol"));
                    Assert.Contains("55=S2 ", viewer.Cell(2, "MessageText"));

                    viewer.Grid.ClearSelection();
                    // Selecting row 2 puts a FIXPropertyGridItem for that message in the property
                    // grid, and its formatted field map shows the symbol.
                    viewer.Grid.Rows[2].Selected = true;
                    var properties = (PropertyGrid)Ui.Field(viewer.LogWindow, "m_messageProperties");
                    var item = Assert.IsType<FIXPropertyGridItem>(properties.SelectedObject);
                    var text = new System.Text.StringBuilder();
                    item.GetFormattedFieldMapString(text, 0);
                    Assert.Contains("S2", text.ToString());

                    string textLog = viewer.Text("day.log", 12);
                    Assert.True(viewer.Load(textLog));
                    Assert.Equal("day.log - BradeRix", viewer.Window.Text);
                    Assert.Equal(12, viewer.Grid.RowCount);
                    Assert.Equal("S11", viewer.Cell(11, "Symbol"));
                }
            });
        }

        [Fact]
        public void Reload_ReusesValidatedMetadata_AndKeepsScrollPosition()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string path = viewer.Files.WriteText("day.log", Viewer.Orders(300).Select(ElraTec.Tests.LogFiles.TextLine));
                    Assert.True(viewer.Load(path));
                    string metadataPath = FIXSequentialMessageStream.GetStreamMetadataPath(path);
                    DateTime built = File.GetLastWriteTimeUtc(metadataPath);
                    // Scrolling to row 120 lets the test check that the position is kept after
                    // Reload. The shown index is read back because the grid may not place row 120
                    // exactly first.
                    viewer.Grid.FirstDisplayedScrollingRowIndex = 120;
                    int shown = viewer.Grid.FirstDisplayedScrollingRowIndex;
                    Assert.True(shown > 0);

                    // The pause lets a rebuilt metadata file get a later write time than the one
                    // recorded, so an unchanged time shows the file was reused rather than
                    // rewritten.
                    System.Threading.Thread.Sleep(20);
                    Ui.Call(viewer.Window, "OnReloadLogClick", null, EventArgs.Empty);

                    Assert.Equal(300, viewer.Grid.RowCount);
                    Assert.Equal(built, File.GetLastWriteTimeUtc(metadataPath));
                    Assert.Equal(shown, viewer.Grid.FirstDisplayedScrollingRowIndex);
                }
            });
        }

        [Fact]
        public void RecentFiles_ReloadEntry_AndDropFileThatIsGone()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string first = viewer.Text("first.log", 3);
                    string second = viewer.Binary("second.fbl", 4);
                    viewer.Load(first);
                    viewer.Load(second);

                    ToolStripItem[] entries = RecentEntries(viewer);
                    // The most recently loaded file comes first, and the list is written to the
                    // settings file at once.
                    Assert.Equal(new[] { second, first }, entries.Select(e => e.Text));
                    Assert.Contains(second, File.ReadAllText(SettingsFile));

                    // Opening the older entry reloads that log and moves its entry to the top.
                    entries[1].PerformClick();
                    Assert.Equal("first.log - BradeRix", viewer.Window.Text);
                    Assert.Equal(3, viewer.Grid.RowCount);
                    Assert.Equal(new[] { first, second }, RecentEntries(viewer).Select(e => e.Text));

                    File.Delete(second);
                    // With second.fbl deleted, its entry (now at index 1) shows a not-found
                    // message and is dropped from both the menu and the settings file.
                    var seen = Ui.AnswerDialogs(() => RecentEntries(viewer)[1].PerformClick());
                    Assert.Contains(seen, text => text.Contains("Unable to locate file"));
                    Assert.Equal(new[] { first }, RecentEntries(viewer).Select(e => e.Text));
                    Assert.DoesNotContain(second, File.ReadAllText(SettingsFile));
                }
            });
        }

        /// <summary>
        /// The recent-files entries are the File menu items after the MRU separator. If the
        /// separator is absent, IndexOf gives -1 and Skip(0) returns every item.
        /// </summary>
        private static ToolStripItem[] RecentEntries(Viewer in_viewer)
        {
            var fileMenu = in_viewer.Field<ToolStripMenuItem>("m_fileMenuItem");
            int separator = fileMenu.DropDownItems.IndexOf(in_viewer.Field<ToolStripSeparator>("m_tsMRUSeparator"));
            return fileMenu.DropDownItems.Cast<ToolStripItem>().Skip(separator + 1).ToArray();
        }
    }
}
