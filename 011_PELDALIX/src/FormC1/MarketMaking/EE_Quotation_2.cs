/*
 * Lists the quotes of a DT_Quotation table through a DataView, optionally filtered to one stock,
 * using the column layout that EE_SetGrid builds.
 */
using System;
using System.Data;

namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// EE_Quotation_2
    /// 功能說明:報價檢查, 列出報價視窗的報價(DT_Quotation), 有股票代號時只列該檔
    /// </summary>
    public partial class EE_Quotation_2 : EE_GridForm
    {
        private DataView DV_Quotation;

        public EE_Quotation_2(DataTable DT_Quotation)
        {
            InitializeComponent();
            // A DataView reads the given table directly, so changes made to the table are
            // reflected here.
            DV_Quotation = new DataView(DT_Quotation);
        }

        public EE_Quotation_2(string StockID, DataTable DT_Quotation) : this(DT_Quotation)
        {
            // Single quotes are doubled so that an ID containing one cannot break the filter
            // expression.
            DV_Quotation.RowFilter = "Stock_ID = '" + StockID.Replace("'", "''") + "'";
        }

        private void EE_Quotation_2_Load(object sender, EventArgs e)
        {
            // Each argument pairs a source column with its header text, as column=header.
            EE_SetGrid(DV_Quotation, "Stock_ID=股票代號", "Buy_Price=買價", "Buy_Volume_All=買量", "Sell_Price=賣價", "Sell_Volume_All=賣量", "BuySell_State_1=狀態", "Error_msg=訊息");
        }
    }
}
