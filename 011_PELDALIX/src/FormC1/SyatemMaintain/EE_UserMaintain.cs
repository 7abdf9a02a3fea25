using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.SyatemMaintain
{
    public partial class EE_UserMaintain : Form
    {
        public EE_UserMaintain()
        {
            InitializeComponent();
        }
    }
}
