/*
 * Grid form for a market summary. On load it empties the shared EE_TmpFile.DT_Market, merges in
 * the rows of DT_036 and binds the result with Chinese column captions. EE_lb_Info4 lets other
 * code write a notice to the status label.
 */
using System;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.Quotations
{
    /// <summary>
    /// EE_Market
    /// 功能說明:市場交易概況, 列出 EE_TmpFile.DT_Market (EE_Main 依 UC33/UC34/UC35 更新)
    /// </summary>
    public partial class EE_Market : EE_GridForm
    {
        public EE_Market()
        {
            InitializeComponent();
        }

        private void EE_Market_Load(object sender, EventArgs e)
        {
            // 行情為登入時載入、依推播更新的 DT_036; 開啟後的推播同時更新 DT_Market
            EE_TmpFile.DT_Market.Clear();
            // Clearing first means reopening the form starts from DT_036 alone and keeps no rows
            // from an earlier load.
            EE_TmpFile.DT_Market.Merge(EE_TmpFile.DT_036);
            EE_SetGrid(EE_TmpFile.DT_Market, "Stock_ID=代號", "Stock_Name=名稱", "Dollar=幣別", "Y_Ave_Price=昨均價", "MB_Price=最佳買價", "MB_Volume=買量",
                "MS_Price=最佳賣價", "MS_Volume=賣量", "High_Price=最高", "Low_Price=最低", "Ave_Price=均價", "Trade_Price=成交價", "Trade_Volume=成交量", "Trade_Time=成交時間",
                "OB_Price=委買價", "OB_Volume=委買量", "OS_Price=委賣價", "OS_Volume=委賣量");
        }

        /// <summary>
        /// 狀態列顯示行情異動通知
        /// </summary>
        public void EE_lb_Info4(string Msg)
        {
            // lb_Info1 is not declared here and comes from the EE_GridForm base.
            lb_Info1.Text = Msg;
        }
    }
}
