using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation_2 : Form
    {
        public EE_Quotation_2()
        {
            InitializeComponent();
        }

        public EE_Quotation_2(System.Data.DataTable DT_Quotation) : this()
        {
        }

        public EE_Quotation_2(string StockID, System.Data.DataTable DT_Quotation) : this()
        {
        }
    }
}
