/*
 * Shows the search conditions and the result table of an order query as a report grid. The
 * conditions arrive as one comma-separated string that is split into the info label, and the table
 * passed in is bound on Load.
 */
using System;
using System.Data;

namespace PELDALIX.FormC1.Trust
{
    /// <summary>
    /// EE_OrderH_Report
    /// 功能說明:委託查詢報表, 印出 EE_OrderH 目前的查詢條件與查詢結果
    /// </summary>
    public partial class EE_OrderH_Report : EE_GridForm
    {
        private DataTable dtOrderH;

        /// <param name="Parameter">證券商,使用者,交易代號,投資人帳號,開始時間,結束時間</param>
        public EE_OrderH_Report(string Parameter, DataTable dtOrderH)
        {
            InitializeComponent();
            this.dtOrderH = dtOrderH;
            // Parameter needs at least six comma-separated parts, or indexing Part throws. For
            // example, "B1,U1,S1,A1,09:00,10:00" shows 時間：09:00～10:00, and a comma inside any
            // value shifts every later part.
            string[] Part = Parameter.Split(',');
            lb_Info1.Text = "證券商：" + Part[0] + "  使用者：" + Part[1] + "  交易代號：" + Part[2] + "  投資人帳號：" + Part[3] + "  時間：" + Part[4] + "～" + Part[5];
        }

        private void EE_OrderH_Report_Load(object sender, EventArgs e)
        {
            EE_SetGrid(dtOrderH, "Time=時間", "StockID=交易代號", "OrderNumber=委託單號", "OrderSeq=市場序號", "InverstorID=投資人帳號", "OrderKind=委託別",
                "Price=價格", "Volume=數量", "TraderNumber=交易員", "BrokerID=證券商", "Status=狀態");
        }
    }
}
