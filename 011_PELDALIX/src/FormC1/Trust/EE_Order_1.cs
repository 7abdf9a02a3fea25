/*
 * A dialog window titled 下單確認 that has only its designer layout.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust
{
    public partial class EE_Order_1 : Form
    {
        public EE_Order_1()
        {
            InitializeComponent();
        }
    }
}
