using System;
using System.Windows.Forms;

namespace PELDALIX.formC1.basic
{
    public partial class EE_NetStatus : Form
    {
        public EE_NetStatus()
        {
            InitializeComponent();
        }
    }
}
