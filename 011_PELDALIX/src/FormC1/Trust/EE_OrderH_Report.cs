using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust
{
    public partial class EE_OrderH_Report : Form
    {
        public EE_OrderH_Report()
        {
            InitializeComponent();
        }

        public EE_OrderH_Report(string Parameter, System.Data.DataTable dtOrderH) : this()
        {
        }
    }
}
