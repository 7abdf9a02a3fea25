using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    public partial class EE_SystemInfo : Form
    {
        public EE_SystemInfo()
        {
            InitializeComponent();
        }

        public void EE_GETMsg(string Tlog)
        {
        }
    }
}
