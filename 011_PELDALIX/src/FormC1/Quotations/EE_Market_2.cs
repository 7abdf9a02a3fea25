/*
 * Empty window with the market summary title and no logic of its own.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Quotations
{
    public partial class EE_Market_2 : Form
    {
        public EE_Market_2()
        {
            InitializeComponent();
        }
    }
}
