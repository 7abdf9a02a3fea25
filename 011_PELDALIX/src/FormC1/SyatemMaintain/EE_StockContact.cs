using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.SyatemMaintain
{
    public partial class EE_StockContact : Form
    {
        public EE_StockContact()
        {
            InitializeComponent();
        }
    }
}
