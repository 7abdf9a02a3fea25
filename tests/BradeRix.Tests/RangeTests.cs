/*
 * Checks the start and end time pickers that filter the grid to a time range, and File > Export
 * Range, which writes the messages of that range to a text file beside the log. Commit sets a
 * picker and applies it as the user would, and Picked reads back the value after the window has
 * clamped it. The tests use 120 orders stamped 10 ms apart.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>The time-range toolbar and File > Export Range.</summary>
    public class RangeTests
    {
        private static void Commit(Viewer in_viewer, string in_picker, DateTime in_value)
        {
            DateTimePicker picker = in_viewer.Field<ToolStripDateTimePicker>(in_picker).Picker;
            picker.Value = in_value;
            // What Return or closing the drop-down does: validate, then apply.
            picker.GetType().GetMethod("Revalidate").Invoke(picker, null);
        }

        private static DateTime Picked(Viewer in_viewer, string in_picker)
        {
            return in_viewer.Field<ToolStripDateTimePicker>(in_picker).Picker.Value;
        }

        [Fact]
        public void RangePickers_FilterGrid_ClampToData_AndReset()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    // Stamped 10:00:00.003 + 10 ms each, up to 10:00:01.193.
                    viewer.Load(viewer.Binary("day.fbl", 120));
                    var reset = viewer.Field<ToolStripButton>("m_tsFilterReset");
                    DateTime dataStart = Viewer.Start.AddMilliseconds(3);
                    // When a log loads, the start picker is set to the first message's time and
                    // the end picker to Viewer.Start plus two seconds. Reset is disabled because
                    // no range is applied.
                    Assert.Equal(dataStart, Picked(viewer, "m_tsFilterStartTime"));
                    Assert.Equal(Viewer.Start.AddSeconds(2), Picked(viewer, "m_tsFilterEndTime"));
                    Assert.False(reset.Enabled);

                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddMilliseconds(500));
                    Commit(viewer, "m_tsFilterEndTime", Viewer.Start.AddMilliseconds(800));
                    // 10:00:00.503 .. 10:00:00.793
                    Assert.Equal(30, viewer.Grid.RowCount);
                    // The first row is message 50, the first one stamped at or after 500 ms, and
                    // the store reports that index as the start of its filter range.
                    Assert.Equal("S50", viewer.Cell(0, "Symbol"));
                    Assert.Equal(50, viewer.LogWindow.MessageDataStore.FilterRangeStartIndex);
                    Assert.True(reset.Enabled);

                    // Before the data, and after the end picker: clamped.
                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddHours(-1));
                    Assert.Equal(dataStart, Picked(viewer, "m_tsFilterStartTime"));
                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddMilliseconds(900));
                    // A start of 900 ms lies past the end picker at 800 ms, so it is pulled back
                    // to 800.
                    Assert.Equal(Viewer.Start.AddMilliseconds(800), Picked(viewer, "m_tsFilterStartTime"));
                    Commit(viewer, "m_tsFilterEndTime", Viewer.Start.AddHours(1));
                    Assert.Equal(Viewer.Start.AddSeconds(2), Picked(viewer, "m_tsFilterEndTime"));
                    // With the start at 800 ms and the end at two seconds, messages 80 to 119
                    // (stamped 803 to 1193 ms) remain, which makes 40 rows.
                    Assert.Equal(40, viewer.Grid.RowCount);

                    reset.PerformClick();
                    Assert.Equal(120, viewer.Grid.RowCount);
                    Assert.False(reset.Enabled);

                    // After Reload the pickers act on the reloaded log.
                    Ui.Call(viewer.Window, "OnReloadLogClick", null, EventArgs.Empty);
                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddMilliseconds(500));
                    Commit(viewer, "m_tsFilterEndTime", Viewer.Start.AddMilliseconds(800));
                    Assert.Equal(30, viewer.Grid.RowCount);
                    reset.PerformClick();

                    // A log without timestamps hides the pickers; Reset has nothing to reset.
                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddMilliseconds(500));
                    // A range set before loading leaves Reset enabled, so its being disabled after
                    // the plain log loads shows that the load cleared the range.
                    Assert.True(reset.Enabled);
                    viewer.Load(viewer.Files.WriteText("plain.log", Enumerable.Range(0, 10).Select(i => "no timestamp " + i)));
                    Assert.Equal(10, viewer.Grid.RowCount);
                    Assert.False(reset.Enabled);
                }
            });
        }

        [Fact]
        public void ExportRange_WritesMessagesOfTheRange_ToNamedFileBesideLog()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string log = viewer.Binary("day.fbl", 120);
                    viewer.Load(log);
                    // The range 500 to 530 ms holds the messages stamped 503, 513 and 523 ms.
                    Commit(viewer, "m_tsFilterStartTime", Viewer.Start.AddMilliseconds(500));
                    Commit(viewer, "m_tsFilterEndTime", Viewer.Start.AddMilliseconds(530));

                    var seen = Ui.AnswerDialogs(() => viewer.Field<ToolStripMenuItem>("m_tsFileExportRangeMenuItem").PerformClick());

                    // The file takes the log's name, then the start and end as FIX UTC timestamps
                    // joined by _to_, then .txt. Colons are replaced by apostrophes because
                    // Windows file names cannot hold colons.
                    string expected = viewer.Files.PathOf(("day_" + FIXUtil.DateTimeToFIXTimestampUTCString(Viewer.Start.AddMilliseconds(500))
                        + "_to_" + FIXUtil.DateTimeToFIXTimestampUTCString(Viewer.Start.AddMilliseconds(530)) + ".txt").Replace(":", "'"));
                    Assert.Contains(seen, text => text.Contains("Exported OK. " + expected));
                    string[] lines = File.ReadAllLines(expected);
                    // The file holds exactly those three orders, from index 50, as text log lines.
                    Assert.Equal(Viewer.Orders(3, 50).Select(ElraTec.Tests.LogFiles.TextLine), lines);
                }
            });
        }
    }
}
