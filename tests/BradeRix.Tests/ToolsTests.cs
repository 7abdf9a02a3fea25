/*
 * Checks the two Tools menu commands on a live viewer by comparing the text files they write.
 * Convert Log turns a binary log into a text log, and the merge window combines a text log and a
 * binary log into one file ordered by timestamp.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using ElraTec.Tests;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>Tools > Convert Log and Tools > Merge Logs.</summary>
    public class ToolsTests
    {
        private static ToolStripItem ToolsMenu(Viewer in_viewer, string in_text)
        {
            // Finds the item by its displayed text; First throws if the menu has no such item, so
            // a renamed caption fails the test here.
            return in_viewer.Field<ToolStripMenuItem>("toolsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == in_text);
        }

        [Fact]
        public void ConvertLog_WritesTextLogBesideBinaryLog()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string binary = viewer.Binary("night.fbl", 5);
                    var seen = Ui.AnswerDialogs(() => ToolsMenu(viewer, "Convert Log...").PerformClick(), binary);

                    // The converted file keeps the binary log's name with a .log extension, in the
                    // same folder.
                    string converted = viewer.Files.PathOf("night.log");
                    Assert.Contains(seen, text => text.Contains("Conversion OK. " + converted));
                    // Each line is the record's timestamp, " : " and its message, one line per
                    // order, in log order.
                    Assert.Equal(Viewer.Orders(5).Select(LogFiles.TextLine), File.ReadAllLines(converted));
                }
            });
        }

        [Fact]
        public void MergeLogs_OrdersByTimestamp_FirstListedWinsTies_DropsUntimed()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                using (var merge = new MergeWindow())
                {
                    // Times are offsets from Viewer.Start; at(2) appears as .002 in the expected
                    // output.
                    Func<int, DateTime> at = ms => Viewer.Start.AddMilliseconds(ms);
                    // The line without a timestamp is expected to be left out of the merge.
                    string a = viewer.Files.WriteText("a.log", new[] { "20240105-10:00:00.001 : A1", "no timestamp", "20240105-10:00:00.003 : A3", "20240105-10:00:00.005 : A5" });
                    // B-untimed has no timestamp and is expected to be left out as well.
                    string b = viewer.Files.WriteBinary("b.fbl", 2, new[]
                    {
                        new LogFiles.Record { Text = "B2", Timestamp = at(2) },
                        new LogFiles.Record { Text = "B3", Timestamp = at(3) },
                        new LogFiles.Record { Text = "B-untimed" },
                        new LogFiles.Record { Text = "B6", Timestamp = at(6) },
                    });
                    var files = (ListBox)Ui.Field(merge, "m_fileList");
                    // a is listed before b, so at the shared .003 stamp A3 comes before B3.
                    files.Items.Add(a);
                    files.Items.Add(b);

                    string output = viewer.Files.PathOf("merged.log");
                    Ui.AnswerDialogs(() => Ui.Call(merge, "m_butMerge_Click", null, EventArgs.Empty), output);

                    // A successful merge closes the window with DialogResult.OK.
                    Assert.Equal(DialogResult.OK, merge.DialogResult);
                    Assert.Equal(new[]
                    {
                        "20240105-10:00:00.001 : A1", "20240105-10:00:00.002 : B2", "20240105-10:00:00.003 : A3",
                        "20240105-10:00:00.003 : B3", "20240105-10:00:00.005 : A5", "20240105-10:00:00.006 : B6",
                    }, File.ReadAllLines(output));
                }
            });
        }
    }
}
