/*
 * Configures EE_GridForm so each UC35 message becomes one row. Tags 81002, 55, 17, 54, 31, 32 and
 * 375 fill the listed columns, and Load binds the grid to that growing table.
 */
using System;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.DealSearch
{
    /// <summary>
    /// EE_TransactionResult
    /// 功能說明:成交回報, 依序列出主機傳來的成交(UC35)
    /// </summary>
    public partial class EE_TransactionResult : EE_GridForm, EE_ifaceForm
    {
        public EE_TransactionResult()
        {
            InitializeComponent();
            FixTable = new EE_DT().DTTransactionResult();
            FixMsgType = "UC35";
            FixColumns = new[] { "Time=81002", "Stock_ID=55", "Trade_Seq=17", "BuyOrSell=54", "Price=31", "Volume=32", "Other_PbrokerID=375" };
        }

        private void EE_TransactionResult_Load(object sender, EventArgs e)
        {
            EE_SetGrid(FixTable, "Time=成交時間", "Stock_ID=股票代號", "Trade_Seq=成交序號", "BuyOrSell=買賣", "Price=成交價", "Volume=成交量", "Other_PbrokerID=對方證券商");
        }
    }
}
