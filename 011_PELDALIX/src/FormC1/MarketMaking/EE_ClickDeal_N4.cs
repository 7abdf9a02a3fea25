/*
 * Form with no members of its own beyond the designer layout.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_ClickDeal_N4 : Form
    {
        public EE_ClickDeal_N4()
        {
            InitializeComponent();
        }
    }
}
