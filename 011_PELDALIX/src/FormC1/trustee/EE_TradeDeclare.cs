/*
 * Lists notifications of type UC07 in a grid. The constructor sets FixTable, FixMsgType and
 * FixColumns before Load binds FixTable with Chinese headings.
 */
using System;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.formC1.trustee
{
    /// <summary>
    /// EE_TradeDeclare
    /// 功能說明:委託回報, 依序列出主機傳來的委託異動通知(UC07)
    /// </summary>
    public partial class EE_TradeDeclare : FormC1.EE_GridForm, EE_ifaceForm
    {
        public EE_TradeDeclare()
        {
            InitializeComponent();
            FixTable = new EE_DT().DTTradeDeclare();
            FixMsgType = "UC07";
            // Each entry pairs a FixTable column with a FIX tag number, for example Price with tag
            // 44 and Stock_ID with tag 55.
            FixColumns = new[] { "TradeType=81008", "Stock_ID=55", "BuyOrSell=54", "Price=44", "Volume=38", "Other_PbrokerID=76", "Inverstor_ID=1" };
        }

        private void EE_TradeDeclare_Load(object sender, EventArgs e)
        {
            EE_SetGrid(FixTable, "TradeType=異動別", "Stock_ID=股票代號", "BuyOrSell=買賣", "Price=價格", "Volume=數量", "Other_PbrokerID=證券商", "Inverstor_ID=投資人");
        }
    }
}
