/*
 * Grid form that binds the stock table EE_TmpFile.F017 on load and shows its stockID and
 * stockCname columns under Chinese captions.
 */
using System;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.SyatemMaintain
{
    /// <summary>
    /// EE_StockContact
    /// 功能說明:證券商聯絡人, 依股票檔(EE_TmpFile.F017)列出各股票
    /// </summary>
    public partial class EE_StockContact : EE_GridForm
    {
        public EE_StockContact()
        {
            InitializeComponent();
        }

        private void EE_StockContact_Load(object sender, EventArgs e)
        {
            EE_SetGrid(EE_TmpFile.F017, "stockID=股票代號", "stockCname=股票名稱");
        }
    }
}
