/*
 * Grid form that binds the broker table EE_TmpFile.F002 on load and shows its Value and Name_1
 * columns under Chinese captions.
 */
using System;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.SyatemMaintain
{
    /// <summary>
    /// EE_BrokerContact
    /// 功能說明:自營商聯絡人, 列出證券商檔(EE_TmpFile.F002)
    /// </summary>
    public partial class EE_BrokerContact : EE_GridForm
    {
        public EE_BrokerContact()
        {
            InitializeComponent();
        }

        private void EE_BrokerContact_Load(object sender, EventArgs e)
        {
            EE_SetGrid(EE_TmpFile.F002, "Value=證券商代號", "Name_1=證券商名稱");
        }
    }
}
