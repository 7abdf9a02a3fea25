/*
 * Tests the quotation screen of a market-making login. It covers the tick check on prices, the
 * check for a crossed buy and sell quote, importing a quote file into the grid, and declaring and
 * exporting the quotes. It also covers the language and font-size menus. Quotation() logs in with
 * permission 2 and returns the open grid, and each price test calls it first.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;
using Xunit;

namespace PELDALIX.Tests
{
    public class QuotationTests : UiTest
    {
        EE_Quotation Quotation()
        {
            Login(2, "2");
            return Open<EE_Quotation>();
        }

        [Fact]
        public void PriceCheck_RefusesAPriceOffTheTick_OfItsBand()
        {
            if (Outside()) return;
            Quotation();
            // 123.4 is not a multiple of 0.5 and is refused with a message naming the stock; 123.5
            // is, and 9.99 passes, so a price that low is not held to the 0.5 tick.
            Assert.Equal("股票代號6001  股價升降單位應為0.5元，請確認！", EE_Quotation.EE_GetPriceCheck("6001  ", 123.4m));
            Assert.Equal("", EE_Quotation.EE_GetPriceCheck("6001  ", 123.5m));
            Assert.Equal("", EE_Quotation.EE_GetPriceCheck("6001  ", 9.99m));
            Assert.Equal("", EE_Quotation.EE_GetPriceCheck("9999  ", 123.4m)); // not a stock of kind 01
        }

        [Fact]
        public void Rules_ACrossedQuote_AsksTheTrader_AndTakesTheAnswer()
        {
            if (Outside()) return;
            Quotation();
            var quotes = new EE_DT().DTQuotation();
            var stocks = EE_CommonFunction.EE_GetDT008("9A00", true, false);

            // Buy 12.0 below sell 12.5 passes with no message; buy 13.0 above sell 12.5 is
            // crossed, and without AnswerYes the check gives false.
            Assert.True(EE_Quotation.EE_chkRules_1(stocks, quotes, "6001  ", "00012.0000", "1000", "00012.5000", "1000", 1));
            Assert.Empty(Messages);
            Assert.False(EE_Quotation.EE_chkRules_1(stocks, quotes, "6001  ", "00013.0000", "1000", "00012.5000", "1000", 1));
            AnswerYes = true;
            Assert.True(EE_Quotation.EE_chkRules_1(stocks, quotes, "6001  ", "00013.0000", "1000", "00012.5000", "1000", 1));
            // One "alert" for each crossed check, none for the uncrossed one.
            Assert.Equal(new[] { "alert", "alert" }, Messages);
        }

        [Fact]
        public void ImportedQuoteFile_FillsTheGrid_CountsTheBadLines_IsDeclaredWithItsVolumes_AndExportsAgain()
        {
            if (Outside()) return;
            var form = Quotation();
            // Three lines, a buy, a sell and a third with side X; prices take ten characters, and
            // volumes take eight after two spaces.
            File.WriteAllText(EE_CommonFunction.EE_GetPath("UpLoad", "U05"), "6001  B00012.5000  00002000\n6001  S00013.0000  00003000\n6001  X00012.5000  00002000\n");
            // Set before the click, so any yes/no question during the import is answered yes.
            AnswerYes = true;
            Get<Button>(form, "Btn_Import_File").PerformClick();
            var done = Get<Label>(form, "lb_Info4");
            // lb_Info4 is polled until it shows the completion text, and only then are the counts
            // read.
            Pump(() => done.Text == "完成檔案匯入");

            // Of the three lines two are counted correct and one wrong; the export below holds
            // only the B and S lines.
            Assert.Equal("匯入3筆資料", Get<Label>(form, "lb_Info1").Text);
            Assert.Equal("2筆正確", Get<Label>(form, "lb_Info2").Text);
            Assert.Equal("1筆錯誤", Get<Label>(form, "lb_Info3").Text);
            DataRow row = Get<DataTable>(form, "DT_Quotation").Select("Stock_ID='6001  '").Single();
            // The file volume 00002000 shows in the grid as 00002, and BuySell_State_1 reads -2.
            Assert.Equal("12.5", row["Buy_Price"]);
            Assert.Equal("00002", row["Buy_Volume"]);
            Assert.Equal("-2", row["BuySell_State_1"]);

            // Declared (P01, as the system messages list what is sent) with the imported volumes on both sides.
            Get<Button>(form, "Btn_Declare").PerformClick();
            var sent = Get<ListBox>(Open<PELDALIX.FormC1.FileF.EE_SystemInfo>(), "listBox1").Items;
            Pump(() => sent.Cast<string>().Any(l => l.Contains("Sent P01")));
            // The P01 line is stock, buy price 00012.5000, +00002000, sell price 00013.0000,
            // +00003000: both volumes in full, as imported.
            Assert.Contains("6001  00012.5000+0000200000013.0000+00003000", sent.Cast<string>().Single(l => l.Contains("Sent P01")));

            Get<ToolStripMenuItem>(form, "saveU02_3").PerformClick();
            // The export writes each side back with the volume zero-padded to ten digits, where
            // the import had two spaces and eight digits.
            Assert.Equal("6001  B00012.50000000002000\n6001  S00013.00000000003000", File.ReadAllText(EE_CommonFunction.EE_GetPath("Upload", "U02")).Trim());
            Assert.Empty(Errors);
        }

        [Fact]
        public void LanguageAndFontSize_FollowTheirMenus()
        {
            if (Outside()) return;
            Item("English").PerformClick();
            // English changes both the application's language setting and the UI culture of the
            // localisation library.
            Assert.Equal("en-us", EE_TmpFile.Language_System);
            Assert.Equal("en", Infralution.Localization.CultureManager.ApplicationUICulture.TwoLetterISOLanguageName);
            Main.EE_SettingItem("Default");
            Assert.Equal("Login", Item("EE_Login").Text);
            Item("Chinese").PerformClick();
            Assert.Equal("zh-TW", EE_TmpFile.Language_System);
            Assert.True(Item("Chinese").Checked);

            Item("EE_FontBig").PerformClick();
            // The big font is 12 points on the main window and its menu strip; the small one
            // brings it back to 9.
            Assert.Equal(12f, Main.Font.Size);
            Assert.Equal(12f, Get<MenuStrip>(Main, "menuStrip1").Font.Size);
            Item("EE_FontSmall").PerformClick();
            Assert.Equal(9f, Main.Font.Size);
        }
    }
}
