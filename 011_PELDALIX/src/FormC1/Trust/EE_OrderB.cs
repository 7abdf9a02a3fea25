/*
 * Gives the user an editable grid over DT_OrderB for entering orders one row at a time, with each
 * new row starting in the state 新增未報. The export button hands the whole table to EE_OrderB_1 as a
 * modal dialog, and EE_SetInfoMsg lets other code write a status message into lb_Info1.
 */
using System;
using System.Data;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.Trust
{
    /// <summary>
    /// EE_OrderB
    /// 功能說明:議價多檔, 逐筆輸入委託(狀態"新增未報"), 由 EE_OrderB_1 匯出上傳/下載檔
    /// </summary>
    public partial class EE_OrderB : EE_GridForm
    {
        private DataTable DT_OrderB = new EE_DT().DTOrderB();

        public EE_OrderB()
        {
            InitializeComponent();
        }

        private void EE_OrderB_Load(object sender, EventArgs e)
        {
            // The default value is set before the grid is bound, so every row the user adds gets
            // this state.
            DT_OrderB.Columns["State"].DefaultValue = "新增未報";
            dataGridView1.ReadOnly = false;
            dataGridView1.AllowUserToAddRows = true;
            // Each string pairs a DT_OrderB column name with the heading text shown for it.
            EE_SetGrid(DT_OrderB, "Stock_ID=股票代號", "Inverstor_ID=投資人帳號", "BuyOrSell=買賣", "Price=價格", "Volume=數量", "State=狀態");
        }

        private void Btn_Export_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its value is in DT_OrderB before the table
            // is passed on.
            dataGridView1.EndEdit();
            new EE_OrderB_1(DT_OrderB).ShowDialog(this);
        }

        /// <summary>
        /// 狀態列訊息(匯出完成)
        /// </summary>
        public void EE_SetInfoMsg(string Msg)
        {
            lb_Info1.Text = Msg;
        }
    }
}
