/*
 * Drives the main window to check which menus and entries a login shows, their shortcut keys, the
 * scrolling bulletin, and that menu entries open their screens inside the main window. Each test
 * returns at once when Outside() is true. Login's first argument is a sum of permission bits that
 * decides the entries shown. The last test also exports an order row to a file through a scripted
 * dialog, and checks where clicks on a message box land.
 */
using System.Linq;
using System.Windows.Forms;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.WindowsF;
using PELDALIX.App_Code;
using Xunit;

namespace PELDALIX.Tests
{
    public class MainWindowTests : UiTest
    {
        [Fact]
        public void Start_OpensTheMainWindowWithTheLoginScreen_AndOnlyTheFileAndVersionMenus()
        {
            if (Outside()) return;
            Assert.True(Main.IsMdiContainer);
            Assert.Contains(Main.MdiChildren, f => f.Name == "EE_Login");
            Assert.True(Item("FileS").Available);
            Assert.True(Item("Versions").Available);
            Assert.False(Item("TrustS").Available);
            Assert.False(Item("MarketMakingS").Available);
        }

        [Fact]
        public void Login_ShowsTheEntriesOfThePermissionBits_WithTheirHotKeys()
        {
            if (Outside()) return;
            // Permissions 1 + 8 = 9: the trust menu and the order entry show, while the
            // market-making entries stay hidden and EE_Quotation has no shortcut.
            Login(1 + 8, "1");

            Assert.True(Item("TrustS").Available);
            Assert.True(Item("EE_Order").Available);
            Assert.Equal(Keys.Control | Keys.Z, Item("EE_Order").ShortcutKeys);
            Assert.Equal(Keys.Control | Keys.M, Item("EE_Market").ShortcutKeys);
            Assert.False(Item("MarketMakingS").Available);
            Assert.False(Item("EE_Quotation").Available);
            Assert.Equal(Keys.None, Item("EE_Quotation").ShortcutKeys);
        }

        [Fact]
        public void Login_WithoutTheTradeBit_HidesTheOrderEntry()
        {
            if (Outside()) return;
            // With 1 alone the order entry is hidden while the order history entry stays.
            Login(1, "1");

            Assert.True(Item("EE_OrderH").Available);
            Assert.False(Item("EE_Order").Available);
        }

        [Fact]
        public void Login_AsMarketMaker_ShowsTheQuoteMenus_AndOpensTheQuotationGrid()
        {
            if (Outside()) return;
            // Permission 2 alone shows the market-making menu, and the quotation grid is reached
            // straight after the login with no menu click.
            Login(2, "2");

            Assert.True(Item("MarketMakingS").Available);
            Assert.True(Item("EE_Quotation").Available);
            Assert.True(Get<Button>(Main, "Btn_Quotation").Enabled);
            Open<EE_Quotation>();
        }

        [Fact]
        public void Marquee_ScrollsTheBulletinTextInTheStatusBar()
        {
            if (Outside()) return;
            Main.EE_MarqueeRun("最新公告：測試");
            var label = Get<Label>(Main, "lb_Msg");
            // The first Pump waits for the text to show, the second for it to have moved on by one
            // character, the bulletin's leading character gone.
            Pump(() => label.Text.Contains("測試"));
            Pump(() => label.Text.StartsWith("新公告"));
            var bar = Get<FlowLayoutPanel>(Main, "statusPanel");
            Assert.True(label.Top >= 0 && label.Bottom <= bar.ClientSize.Height, label.Bounds + " is not within the status bar " + bar.ClientSize); // not wrapped below it
        }

        [Fact]
        public void MenuEntries_OpenTheirScreens()
        {
            if (Outside()) return;
            // 1 + 2 + 8 = 11 joins the trust and market-making permissions, so every entry used
            // below is available.
            Login(1 + 2 + 8, "2");
            Item("EE_ReleasePermit").PerformClick();
            Assert.Same(Main, Open<EE_ReleasePermit>().MdiParent);
            Item("EE_OrderH").PerformClick();
            Assert.Same(Main, Open<EE_OrderH>().MdiParent);
            Item("EE_Quotation").PerformClick(); // open behind the other two: brought to the front
            // Single proves the click reused the grid that the login opened instead of making
            // another.
            Assert.Single(Application.OpenForms.OfType<EE_Quotation>());
            Pump(() => Main.ActiveMdiChild is EE_Quotation);

            // order export: the rows of the order screen go to DownLoad\U09 through EE_OrderB_1
            Item("EE_OrderB").PerformClick();
            var orders = Open<EE_OrderB>();
            // The row goes straight into the screen's table; the stock code is padded to six
            // characters, as elsewhere in the application.
            var order = Get<System.Data.DataTable>(orders, "DT_OrderB").NewRow();
            order["Stock_ID"] = "6001  ";
            order["Inverstor_ID"] = "A123456";
            order["BuyOrSell"] = "買";
            order["Price"] = "12.5";
            order["Volume"] = "2000";
            Get<System.Data.DataTable>(orders, "DT_OrderB").Rows.Add(order);
            // Scripts the export dialog: the first radio button and the fourth check box are set,
            // then it saves.
            InDialog = export =>
            {
                Get<RadioButton>(export, "radioButton1").Checked = true;
                Get<CheckBox>(export, "checkBox4").Checked = true;
                Get<Button>(export, "btn_Save").PerformClick();
            };
            Get<Button>(orders, "Btn_Export").PerformClick();
            // InDialog, set just above, must be back to null once the export returns.
            Assert.Null(InDialog);
            Assert.Contains("A123456", System.IO.File.ReadAllText(EE_CommonFunction.EE_GetPath("DownLoad", "U09")));

            // a message box: a click at the middle of each button or the text reaches it, and each shows its caption
            string[] reached = null;
            // For each of the three controls, records the name and text of the control that a
            // click at its middle reaches.
            InBox = box => reached = new[] { "btn_YesNo", "btn_Ok", "lb_Msg" }.Select(name => Reached(box, name)).ToArray();
            EE_CommonFunction.EE_MessageBoxShow("測試訊息", true, "Q");
            // The & in each caption marks its Alt key, Y and N; the text label must be reachable
            // and not covered by another control.
            Assert.Equal(new[] { "btn_YesNo 是(&Y)", "btn_Ok 否(&N)", "lb_Msg 測試訊息" }, reached);
            Assert.Contains("測試訊息", Messages);
            Assert.Empty(Errors);
        }

        /// <summary>The control that a click at the middle of the named control of the form lands on, with its text.</summary>
        static string Reached(Form form, string name)
        {
            var target = Get<Control>(form, name);
            Control hit = form;
            // The target's middle goes to screen coordinates and back into the form's; for an 80
            // by 30 button that is its own point (40, 15).
            var at = form.PointToClient(target.PointToScreen(new System.Drawing.Point(target.Width / 2, target.Height / 2)));
            // Walks down: each level asks the current control for its child under the point and
            // turns the point into that child's coordinates, until no child is there; the deepest
            // control is the one a click reaches.
            for (Control child; (child = hit.GetChildAtPoint(at)) != null; hit = child)
                at = child.PointToClient(hit.PointToScreen(at));
            return hit.Name + " " + hit.Text;
        }
    }
}
