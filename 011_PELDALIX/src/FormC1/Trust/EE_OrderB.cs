using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust
{
    public partial class EE_OrderB : Form
    {
        public EE_OrderB()
        {
            InitializeComponent();
        }

        public void EE_SetInfoMsg(string Msg)
        {
        }
    }
}
