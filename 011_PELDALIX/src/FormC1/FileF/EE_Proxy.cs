using System;
using System.Windows.Forms;
using PELDALIX.App_Code;

namespace PELDALIX.FormC1.FileF
{
    /// <summary>
    /// EE_Proxy
    /// 功能說明:Proxy設定, 與連線設定同存於 EE_config.cfg
    /// </summary>
    public partial class EE_Proxy : Form
    {
        public EE_Proxy()
        {
            InitializeComponent();
        }

        private void EE_Proxy_Load(object sender, EventArgs e)
        {
            txt_ProxyHost.Text = EE_CommonFunction.EE_getConfig("ProxyHost").Trim();
            txt_ProxyPort.Text = EE_CommonFunction.EE_getConfig("ProxyPort").Trim();
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            EE_FixSetup.EE_SetConfig("ProxyHost", txt_ProxyHost.Text.Trim());
            EE_FixSetup.EE_SetConfig("ProxyPort", txt_ProxyPort.Text.Trim());
            Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
