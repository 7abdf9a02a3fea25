using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Quotations
{
    public partial class EE_QuoteAlarm : Form
    {
        public EE_QuoteAlarm()
        {
            InitializeComponent();
        }
    }
}
