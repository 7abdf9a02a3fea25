using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.SyatemMaintain
{
    public partial class EE_QuoteSetting : Form
    {
        public EE_QuoteSetting()
        {
            InitializeComponent();
        }
    }
}
