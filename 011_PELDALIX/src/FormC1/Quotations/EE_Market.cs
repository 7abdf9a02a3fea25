using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Quotations
{
    public partial class EE_Market : Form
    {
        public EE_Market()
        {
            InitializeComponent();
        }

        public void EE_lb_Info4(string Msg)
        {
        }
    }
}
