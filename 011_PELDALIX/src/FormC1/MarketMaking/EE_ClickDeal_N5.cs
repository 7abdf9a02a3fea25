/*
 * Designer-only form that also exposes two static counters, both starting at 0.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_ClickDeal_N5 : Form
    {
        public EE_ClickDeal_N5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so one value is shared by every instance and lasts after any form is closed.
        /// </summary>
        public static int runthiswdc = 0;
        public static int wdcdeal5click = 0;
    }
}
