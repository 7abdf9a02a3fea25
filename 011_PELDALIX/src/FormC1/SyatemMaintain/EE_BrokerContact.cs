using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.SyatemMaintain
{
    public partial class EE_BrokerContact : Form
    {
        public EE_BrokerContact()
        {
            InitializeComponent();
        }
    }
}
