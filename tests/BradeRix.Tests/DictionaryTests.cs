/*
 * Checks that loading a custom FIX dictionary decodes the open log again with it, and that the
 * standard dictionary can be restored. It also checks that the choice is carried by the
 * recent-files entry, the time-range filter and the search handler. Each test writes
 * CustomDictionary to disk and presses toolbar buttons found by their field names, answering the
 * file dialog through Ui.AnswerDialogs. Message type D reads ORDER_SINGLE under the standard
 * dictionary and HOUSE_ORDER under the custom one, so the Type cell of row 0 shows which
 * dictionary is in force.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElraTec;
using Xunit;

namespace BradeRix.Tests
{
    /// <summary>Load Custom FIX Dictionary and Use Standard FIX Dictionary.</summary>
    public class DictionaryTests
    {
        /// <summary>
        /// A FIX 4.4 dictionary whose only application message is type D, named HouseOrder, with
        /// the MsgType description HOUSE_ORDER. It declares just the header, trailer and order
        /// fields, each with its tag number and type.
        /// </summary>
        private const string CustomDictionary = @"<fix type='FIX' major='4' minor='4' servicepack='0'>
  <header>
    <field name='BeginString' required='Y'/><field name='BodyLength' required='Y'/><field name='MsgType' required='Y'/>
    <field name='SenderCompID' required='Y'/><field name='TargetCompID' required='Y'/><field name='MsgSeqNum' required='Y'/><field name='SendingTime' required='Y'/>
  </header>
  <trailer><field name='CheckSum' required='Y'/></trailer>
  <messages>
    <message name='HouseOrder' msgtype='D' msgcat='app'>
      <field name='ClOrdID' required='Y'/><field name='Symbol' required='Y'/><field name='Side' required='Y'/><field name='TransactTime' required='N'/>
      <field name='OrderQty' required='Y'/><field name='OrdType' required='Y'/><field name='Price' required='N'/>
    </message>
  </messages>
  <components/>
  <fields>
    <field number='8' name='BeginString' type='STRING'/><field number='9' name='BodyLength' type='LENGTH'/><field number='10' name='CheckSum' type='STRING'/>
    <field number='11' name='ClOrdID' type='STRING'/><field number='34' name='MsgSeqNum' type='SEQNUM'/>
    <field number='35' name='MsgType' type='STRING'><value enum='D' description='HOUSE_ORDER'/></field>
    <field number='38' name='OrderQty' type='QTY'/><field number='40' name='OrdType' type='CHAR'/><field number='44' name='Price' type='PRICE'/>
    <field number='49' name='SenderCompID' type='STRING'/><field number='52' name='SendingTime' type='UTCTIMESTAMP'/><field number='54' name='Side' type='CHAR'/>
    <field number='55' name='Symbol' type='STRING'/><field number='56' name='TargetCompID' type='STRING'/><field number='60' name='TransactTime' type='UTCTIMESTAMP'/>
  </fields>
</fix>";

        [Fact]
        public void CustomDictionary_ReloadsLogWithIt_StandardDictionaryRestores_AndRecentEntryKeepsIt()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    string log = viewer.Binary("day.fbl", 3);
                    string dictionary = viewer.Files.PathOf("house.xml");
                    File.WriteAllText(dictionary, CustomDictionary);
                    viewer.Load(log);
                    Assert.Equal("ORDER_SINGLE", viewer.Cell(0, "Type"));
                    var standardButton = viewer.Field<ToolStripButton>("m_tsUseStandardFIXDictionary");
                    var dictionaryBox = viewer.Field<ToolStripTextBox>("m_tsDictionaryTextBox");
                    Assert.False(standardButton.Enabled);

                    // The click opens a file dialog that AnswerDialogs fills with the dictionary
                    // path. The log is then decoded again, the path shows in the toolbar box, and
                    // the first recent-files entry records it.
                    Ui.AnswerDialogs(() => viewer.Field<ToolStripButton>("m_tsLoadCustomFIXDictionary").PerformClick(), dictionary);
                    Assert.Equal("HOUSE_ORDER", viewer.Cell(0, "Type"));
                    Assert.Equal(dictionary, dictionaryBox.Text);
                    Assert.True(standardButton.Enabled);
                    Assert.Equal(dictionary, XMLAppSettings<ViewerSettings>.Default.MRULogFiles[0].DictionaryPath);

                    // Going back to the standard dictionary decodes row 0 as ORDER_SINGLE again
                    // and shows the placeholder text in the box. It also disables the button until
                    // another custom load.
                    standardButton.PerformClick();
                    Assert.Equal("ORDER_SINGLE", viewer.Cell(0, "Type"));
                    Assert.Equal("- Standard FIX Dictionary -", dictionaryBox.Text);
                    Assert.False(standardButton.Enabled);

                    // The recent entry made with the custom dictionary loads the log with it again.
                    var entry = viewer.Field<ToolStripMenuItem>("m_fileMenuItem").DropDownItems.Cast<ToolStripItem>()
                        .First(i => i.Tag is ViewerSettings.LogFileInfo && ((ViewerSettings.LogFileInfo)i.Tag).DictionaryPath == dictionary);
                    entry.PerformClick();
                    Assert.Equal("HOUSE_ORDER", viewer.Cell(0, "Type"));
                    Assert.Equal(dictionary, dictionaryBox.Text);
                }
            });
        }

        [Fact]
        public void DictionaryChange_RetargetsRangeAndSearch_AndABrokenDictionaryIsReported()
        {
            Ui.Run(() =>
            {
                using (var viewer = new Viewer())
                {
                    viewer.Load(viewer.Binary("day.fbl", 120));
                    string dictionary = viewer.Files.PathOf("house.xml");
                    File.WriteAllText(dictionary, CustomDictionary);
                    var start = viewer.Field<ToolStripDateTimePicker>("m_tsFilterStartTime").Picker;
                    var end = viewer.Field<ToolStripDateTimePicker>("m_tsFilterEndTime").Picker;
                    // Sets a picker and invokes its Revalidate by reflection, as RangeTests.Commit
                    // does, so the range is applied as if Return were pressed.
                    Action<DateTimePicker, DateTime> commit = (picker, value) => { picker.Value = value; picker.GetType().GetMethod("Revalidate").Invoke(picker, null); };

                    Ui.AnswerDialogs(() => viewer.Field<ToolStripButton>("m_tsLoadCustomFIXDictionary").PerformClick(), dictionary);
                    commit(start, Viewer.Start.AddMilliseconds(500));
                    commit(end, Viewer.Start.AddMilliseconds(800));
                    // The 500 to 800 ms window holds the messages stamped 503 to 793 ms, which is
                    // 30 of the 120, so the filter still applies with the custom dictionary
                    // loaded.
                    Assert.Equal(30, viewer.Grid.RowCount);
                    var handler = viewer.Field<SearchHandler>("m_searchHandler");
                    // While the custom dictionary is loaded, the search handler holds it as an
                    // override.
                    Assert.True(((FIXDictionary?)Ui.Field(handler, "m_dictionaryOverride")).HasValue);

                    string broken = viewer.Files.PathOf("broken.xml");
                    File.WriteAllText(broken, "not a dictionary");
                    // A file that is not a dictionary brings an error dialog. The previous custom
                    // dictionary stays in the toolbar box and in the recent-files entry.
                    var seen = Ui.AnswerDialogs(() => viewer.Field<ToolStripButton>("m_tsLoadCustomFIXDictionary").PerformClick(), broken);
                    Assert.Contains(seen, text => text.StartsWith("Error loading dictionary"));
                    Assert.Equal(dictionary, viewer.Field<ToolStripTextBox>("m_tsDictionaryTextBox").Text);
                    Assert.Equal(dictionary, XMLAppSettings<ViewerSettings>.Default.MRULogFiles[0].DictionaryPath);

                    viewer.Field<ToolStripButton>("m_tsUseStandardFIXDictionary").PerformClick();
                    // Restoring the standard dictionary clears the handler's override and leaves
                    // no range applied, so Reset is disabled. The range is then set again to show
                    // that it still filters 30 rows under the standard names.
                    Assert.Null((FIXDictionary?)Ui.Field(handler, "m_dictionaryOverride"));
                    Assert.False(viewer.Field<ToolStripButton>("m_tsFilterReset").Enabled);
                    commit(start, Viewer.Start.AddMilliseconds(500));
                    commit(end, Viewer.Start.AddMilliseconds(800));
                    Assert.Equal(30, viewer.Grid.RowCount);
                    Assert.Equal("ORDER_SINGLE", viewer.Cell(0, "Type"));
                    ((Form)Ui.Field(handler, "m_resultsWindow")).Dispose();
                }
            });
        }
    }
}
