using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.ReportFile
{
    public partial class EE_Reports : Form
    {
        public EE_Reports()
        {
            InitializeComponent();
        }
    }
}
