using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_Proxy
    /// 功能說明:Proxy設定 (nothing in the program reads a proxy, so it is not saved)
    /// </summary>
    public partial class EE_Proxy : Form
    {
        public EE_Proxy()
        {
            InitializeComponent();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
