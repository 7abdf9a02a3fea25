using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    public partial class EE_Proxy : Form
    {
        public EE_Proxy()
        {
            InitializeComponent();
        }
    }
}
