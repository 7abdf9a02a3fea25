using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.SyatemMaintain
{
    public partial class EE_QuoteAlarmSetup : Form
    {
        public EE_QuoteAlarmSetup()
        {
            InitializeComponent();
        }

        public static void EE_GetDT(System.Data.DataTable DT)
        {
        }
    }
}
