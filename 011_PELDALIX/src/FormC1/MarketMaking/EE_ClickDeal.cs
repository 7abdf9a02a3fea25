using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_ClickDeal : Form
    {
        public EE_ClickDeal()
        {
            InitializeComponent();
        }

        public static int quoscr = -1;
        public static string ReadDollar = string.Empty;
        public string itemTxt_sub = string.Empty;
        public string menusel = string.Empty;

        public EE_ClickDeal(string StockID, string Args) : this()
        {
        }
    }
}
