using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    public partial class EE_FixSetup : Form
    {
        public EE_FixSetup()
        {
            InitializeComponent();
        }
    }
}
