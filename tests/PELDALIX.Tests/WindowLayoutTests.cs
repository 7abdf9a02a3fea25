using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Trust;
using PELDALIX.FormC1.WindowsF;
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
            Enter(Open<EE_Quotation>());
            Item("EE_OrderH").PerformClick();
            var orderH = Open<EE_OrderH>();
            Enter(orderH);

            Item("EE_SaveWDGroup").PerformClick();
            var save = Open<EE_SaveWDGroup>();
            Get<TextBox>(save, "txt_FileName").Text = "desk";
            Get<Button>(save, "Btn_Save_Windows").PerformClick();
            Assert.Contains("存檔成功", Messages);
            string saved = File.ReadAllText(EE_CommonFunction.EE_GetPath("Users\\T0011", "desk.ini"));
            Assert.Contains("EE_OrderH", saved);
            Assert.Contains("EE_Quotation", saved);

            orderH.Dispose();
            Item("EE_GetWDGroup").PerformClick();
            var get = Open<EE_GetWDGroup>();
            Get<TextBox>(get, "txt_FileName").Text = "desk";
            Get<Button>(get, "Btn_Get_Windows").PerformClick();
            Assert.Same(Main, Open<EE_OrderH>().MdiParent);
            Assert.Single(Application.OpenForms.OfType<EE_Quotation>());
            Assert.Empty(Errors);
        }
    }
}
