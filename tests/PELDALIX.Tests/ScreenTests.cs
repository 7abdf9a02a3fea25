/*
 * Opens each screen of the main window's menus and of the calls other code makes into it. It
 * checks that settings screens write their values where a later read finds them. It also checks
 * that table screens show rows put into the shared EE_TmpFile tables or handed to them as
 * messages. Click<T> checks that an entry is enabled and visible, clicks it and returns the
 * screen; Keeping restores a data file a test overwrites; a helper builds tag=value messages. The
 * class sits in the "Ui" collection, so xunit runs it one test at a time with any other class of
 * that collection, never in parallel.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.Bulletin;
using PELDALIX.FormC1.DealSearch;
using PELDALIX.FormC1.FileF;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Quotations;
using PELDALIX.FormC1.ReportFile;
using PELDALIX.FormC1.SyatemMaintain;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.Version;
using PELDALIX.formC1.basic;
using PELDALIX.formC1.trustee;
using Xunit;

namespace PELDALIX.Tests
{
    /// <summary>The screens of the menus, opened through EE_Main's menus and the callers in 011.</summary>
    [Collection("Ui")]
    public class ScreenTests : UiTest
    {
        private static DataGridView Grid(Form form) { return Get<DataGridView>(form, "dataGridView1"); }

        /// <summary>Clicks the menu entry and waits for its screen; the screen is then closed again.</summary>
        private T Click<T>(string item) where T : Form
        {
            // The entry's name is the failure message, so a failing step names its entry.
            Assert.True(Item(item).Enabled && Item(item).Available, item);
            Item(item).PerformClick();
            T form = Open<T>();
            // The screen's Name must match its class, which catches an entry that opens a
            // different screen.
            Assert.Equal(typeof(T).Name, form.Name);
            return form;
        }

        /// <summary>EE_SettingItem disables the alarm-setup entry at every change of state, so its handler is called directly.</summary>
        private EE_QuoteAlarmSetup OpenAlarmSetup()
        {
            // Looked up by name through reflection; if the handler is renamed, GetMethod returns
            // null and Invoke throws a NullReferenceException.
            typeof(EE_Main).GetMethod("EE_QuoteAlarmSetup_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Main, new object[] { null, EventArgs.Empty });
            return Open<EE_QuoteAlarmSetup>();
        }

        private static string Fix(params string[] tagValues)
        {
            return "\u0001" + string.Join("\u0001", tagValues) + "\u0001";
        }

        /// <summary>Keeps a data file as it was, whatever the test writes to it.</summary>
        private static void Keeping(string path, Action test)
        {
            // A file that did not exist is remembered as null and deleted afterwards; the restore
            // runs even when the test throws, and the exception still propagates.
            byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try { test(); }
            finally { if (kept == null) File.Delete(path); else File.WriteAllBytes(path, kept); }
        }

        [Fact]
        public void EveryMenuEntry_OpensItsScreen()
        {
            if (Outside()) return;
            // Before any login these entries open their screens already; the toolStripMenuItem1
            // entry opens EE_Proxy and the EE_Version entry opens EE_Contact.
            Click<EE_FixSetup>("EE_FixSetup").Close();
            Click<EE_Proxy>("toolStripMenuItem1").Close();
            Click<EE_Contact>("EE_Version").Close();
            // 1023 sets the ten lowest bits, every permission the entries below need.
            Login(1023, "2");
            // The login sends C03 and disables click-deal until the UC04 order book has loaded.
            Item("EE_ClickDeal").Enabled = true;
            Assert.Same(Main, Click<EE_ClickDeal>("EE_ClickDeal").MdiParent);
            Click<EE_Market>("EE_Market");
            // The order screen is TopMost, unlike the MDI children.
            Assert.True(Click<EE_Order>("EE_Order").TopMost);
            Click<EE_OrderB>("EE_OrderB");
            Click<EE_TradeDeclare>("EE_TradeDeclare");
            Click<EE_TransactionResult>("EE_TransactionResult");
            Click<EE_Reports>("EE_Reports");
            Click<EE_QuoteAlarm>("EE_QuoteAlarm");
            OpenAlarmSetup();
            Click<EE_QuoteSetting>("EE_QuoteSetting");
            // Each contact entry opens the screen of its name.
            Assert.Equal(Item("EE_BrokerContact").Text, Click<EE_BrokerContact>("EE_BrokerContact").Text);
            Assert.Equal(Item("EE_StockContact").Text, Click<EE_StockContact>("EE_StockContact").Text);
            Click<EE_UserMaintain>("EE_UserMaintain");
            Click<EE_bulletin>("EE_bulletin");
            Click<EE_SystemInfo>("EE_SystemInfo");
            Click<EE_NetStatus>("EE_NetStatus");
        }

        [Fact]
        public void SettingsScreens_SaveWhatIsEntered_AndTheNextStartReadsItBack()
        {
            if (Outside()) return;
            var fix = Click<EE_FixSetup>("EE_FixSetup");
            Get<TextBox>(fix, "txt_SenderCompID").Text = "T0099";
            Get<TextBox>(fix, "txt_SocketConnectPort").Text = "9899";
            Get<Button>(fix, "Btn_Save").PerformClick();
            // Saving closes the screen, so it is disposed by the time the click returns.
            Assert.True(fix.IsDisposed);

            Assert.Equal("T0099", EE_CommonFunction.EE_getConfig("SenderCompID"));
            Assert.Equal("9899", EE_CommonFunction.EE_getConfig("SocketConnectPort"));
            // A freshly opened screen reads the saved value back.
            Assert.Equal("T0099", Get<TextBox>(Click<EE_FixSetup>("EE_FixSetup"), "txt_SenderCompID").Text);

            Login(2, "2");
            var setting = Click<EE_QuoteSetting>("EE_QuoteSetting");
            // Rows are found by their Name cell; First throws if the grid has no MaxQ row.
            DataGridViewRow row = Grid(setting).Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == "MaxQ");
            row.Cells["Value"].Value = "777";
            Get<Button>(setting, "Btn_Save").PerformClick();
            Assert.Equal("777", EE_CommonFunction.EE_GetPeldalixIniValue("MaxQ"));

            string alarmFile = EE_CommonFunction.EE_GetPath("Users\\T0011", "QuoteAlarm2.log");
            // The alarm file lies in the user folder, and Keeping puts it back as it was after the
            // test.
            Keeping(alarmFile, () =>
            {
                // F008 is replaced with two stocks, which become the setup's two list entries in
                // that order.
                EE_TmpFile.F008 = new EE_DT().DTList();
                EE_TmpFile.F008.Rows.Add("", "123456", "9A00", "測試股票");
                EE_TmpFile.F008.Rows.Add("", "654321", "9A00", "另一檔");
                var alarm = OpenAlarmSetup();
                var list = Get<CheckedListBox>(alarm, "checkedListBox1");
                Assert.Equal(2, list.Items.Count);
                // Index 1 is the second stock, 654321.
                list.SetItemChecked(1, true);
                Get<Button>(alarm, "Btn_Save").PerformClick();

                Assert.Equal(new[] { "654321" }, EE_TmpFile.QuoteAlarmSetup);
                // Read with code page 950; the last line holds the stock code, =Y, the code again
                // and its name.
                Assert.Equal("654321=Y654321,另一檔", File.ReadAllLines(alarmFile, System.Text.Encoding.GetEncoding(950)).Last());
                var again = Get<CheckedListBox>(OpenAlarmSetup(), "checkedListBox1");
                // Reopening the setup checks index 1 again from what was saved.
                Assert.Equal(new[] { 1 }, again.CheckedIndices.Cast<int>());
            });
        }

        [Fact]
        public void FixSetup_RefusesAnEmptySenderCompID()
        {
            if (Outside()) return;
            string before = EE_CommonFunction.EE_getConfig("SenderCompID");
            var fix = Click<EE_FixSetup>("EE_FixSetup");
            // A single space counts as empty: the save is refused with a message, the screen stays
            // open and the stored value is unchanged.
            Get<TextBox>(fix, "txt_SenderCompID").Text = " ";
            Get<Button>(fix, "Btn_Save").PerformClick();

            Assert.Contains("請輸入 SenderCompID", Messages);
            Assert.False(fix.IsDisposed);
            Assert.Equal(before, EE_CommonFunction.EE_getConfig("SenderCompID"));
        }

        [Fact]
        public void TableScreens_ListTheRowsTheyAreGiven()
        {
            if (Outside()) return;
            Login(1 + 2 + 8, "2");
            // Rows go straight into the tables the login fills, before the screens that show them
            // are opened.
            EE_TmpFile.DT_036.Rows.Add("", "123456", "測試股票"); // the market as the login loads it
            Assert.Equal("123456", Grid(Click<EE_Market>("EE_Market")).Rows[0].Cells["Stock_ID"].Value);

            EE_TmpFile.F017.Rows.Add("654321", "01", "另一檔");
            Assert.Contains(Grid(Click<EE_StockContact>("EE_StockContact")).Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["stockID"].Value == "654321");

            string report = EE_CommonFunction.EE_GetPath("Reports", "測試報表.txt");
            File.WriteAllText(report, "x");
            // The report file is removed even when the assertion fails.
            try
            {
                Assert.Contains(Grid(Click<EE_Reports>("EE_Reports")).Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Name"].Value == "測試報表.txt");
            }
            finally { File.Delete(report); }

            var declare = Click<EE_TradeDeclare>("EE_TradeDeclare");
            // EE_FindFormSendMsg hands a UC07 message to the open screen; its grid's Price becomes
            // "12.5", the value of the 44= pair.
            Main.EE_FindFormSendMsg("EE_TradeDeclare", "UC07", Fix("55=123456", "54=1", "44=12.5", "38=1000", "76=9A00", "1=0000123"));
            Pump(() => Grid(declare).Rows.Count == 1);
            Assert.Equal("12.5", Grid(declare).Rows[0].Cells["Price"].Value);

            var trades = Click<EE_TransactionResult>("EE_TransactionResult");
            // For UC35 the Volume column takes the 32= value, 2000.
            Main.EE_FindFormSendMsg("EE_TransactionResult", "UC35", Fix("55=123456", "31=12.5", "32=2000", "81002=093015", "17=0000001"));
            Pump(() => Grid(trades).Rows.Count == 1);
            Assert.Equal("2000", Grid(trades).Rows[0].Cells["Volume"].Value);
        }

        [Fact]
        public void TheCallersIn011_OpenTheirScreens_WithWhatTheyHandOver()
        {
            if (Outside()) return;
            Main.EE_SystemInfoAct("K09:30:00.000 測試系統訊息");
            Assert.Contains("K09:30:00.000 測試系統訊息", Get<ListBox>(Open<EE_SystemInfo>(), "listBox1").Items.Cast<string>());

            Login(1 + 2 + 8, "2");
            // A UC12 message given to EE_getFixData opens the bulletin inside the main window.
            Main.EE_getFixData("UC12", Fix("80004=0000"));
            Assert.Same(Main, Open<EE_bulletin>().MdiParent);

            Item("EE_Quotation").PerformClick();
            var quotation = Open<EE_Quotation>();
            // The quotation screen's own button opens EE_Quotation_2 inside the main window.
            Get<Button>(quotation, "btn_Quotation").PerformClick();
            Assert.Same(Main, Open<EE_Quotation_2>().MdiParent);

            Item("EE_OrderH").PerformClick();
            // Printing the order history opens its report, whose first status label must start
            // with the expected caption.
            Get<Button>(Open<EE_OrderH>(), "Btn_Print").PerformClick();
            Assert.StartsWith("證券商：", Get<ToolStripStatusLabel>(Open<EE_OrderH_Report>(), "lb_Info1").Text);
        }
    }
}
