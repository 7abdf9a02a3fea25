/*
 * Saves the open windows as a named group and loads it back. Four windows are open when the group
 * desk is saved to desk.ini in the user folder. Three of them are then closed, and loading the
 * group must bring them back without doubling the one still open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.WindowsF;
using PELDALIX.formC1.trustee;
using Xunit;

namespace PELDALIX.Tests
{
    public class WindowLayoutTests : UiTest
    {
        [Fact]
        public void SavedGroup_ReopensItsWindows()
        {
            if (Outside()) return;
            Login(1 + 2 + 8, "2");
            Open<EE_Quotation>();
            // windows opened from the menu, among them the order window, which stands outside the main one
            Item("EE_OrderH").PerformClick();
            Item("EE_TradeDeclare").PerformClick();
            Item("EE_Order").PerformClick();
            // The quotation grid opened by the login stays open and is not among the windows
            // closed below.
            var opened = new Form[] { Open<EE_OrderH>(), Open<EE_TradeDeclare>(), Open<EE_Order>() };

            Item("EE_SaveWDGroup").PerformClick();
            var save = Open<EE_SaveWDGroup>();
            Get<TextBox>(save, "txt_FileName").Text = "desk";
            Get<Button>(save, "Btn_Save_Windows").PerformClick();
            Assert.Contains("存檔成功", Messages);
            // Each window is written as its class name followed by a colon.
            string saved = File.ReadAllText(EE_CommonFunction.EE_GetPath("Users\\T0011", "desk.ini"));
            foreach (string name in new[] { "EE_Quotation", "EE_OrderH", "EE_TradeDeclare", "EE_Order" })
                Assert.Contains(name + ":", saved);

            foreach (Form window in opened)
                window.Close();
            Item("EE_GetWDGroup").PerformClick();
            var get = Open<EE_GetWDGroup>();
            Get<TextBox>(get, "txt_FileName").Text = "desk";
            Get<Button>(get, "Btn_Get_Windows").PerformClick();
            Assert.Same(Main, Open<EE_OrderH>().MdiParent);
            Assert.Same(Main, Open<EE_TradeDeclare>().MdiParent);
            // The order window stands outside the main one, so it is only checked to be visible,
            // not to have Main as its MDI parent.
            Assert.True(Open<EE_Order>().Visible);
            // Loading must not open a second quotation grid next to the one still open.
            Assert.Single(Application.OpenForms.OfType<EE_Quotation>());
            Assert.Empty(Errors);
        }
    }
}
