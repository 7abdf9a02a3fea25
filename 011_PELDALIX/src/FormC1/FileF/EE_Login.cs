using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    public partial class EE_Login : Form
    {
        public EE_Login()
        {
            InitializeComponent();
        }

        public void EE_ButtonCtrl(bool Enabled)
        {
        }

        public void EE_ComReturntime(string Code, string Time)
        {
        }
    }
}
