using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation_Massage : Form
    {
        public EE_Quotation_Massage()
        {
            InitializeComponent();
        }

        public bool MyProperty { get; set; }

        public EE_Quotation_Massage(string StockName, string Msg) : this()
        {
        }
    }
}
