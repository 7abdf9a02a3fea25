using System;
using System.Windows.Forms;

namespace PELDALIX.formC1.trustee
{
    public partial class EE_TradeDeclare : Form
    {
        public EE_TradeDeclare()
        {
            InitializeComponent();
        }
    }
}
