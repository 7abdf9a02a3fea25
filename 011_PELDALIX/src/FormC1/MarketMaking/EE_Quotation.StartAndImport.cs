/*
 * Quote-entry form, partial, that loads and compares two-sided quotes in DT_Quotation, which is
 * bound to dataGridView1. Load builds the stock list from DT_008 for the broker in UsersInfo's
 * first row, so a login must have filled UsersInfo before the form opens. EE_SetData reads a
 * downloaded reply file and passes each line to EE_SetNewRow, which writes one side per call. A
 * side is confirmed when its state is "00", which also copies its values into _Price_1 and
 * _Volume_All. EE_DataEquals compares the shown values; EE_DataEquals_1 compares the confirmed
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.iface;

namespace PELDALIX.FormC1.MarketMaking
{
    public partial class EE_Quotation : Form, EE_ifaceForm
    {
        /// <summary>
        /// Win32 call that reports whether a virtual key is pressed at the moment of the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// Static, so every EE_Quotation instance shares this one table.
        /// </summary>
        public static DataTable DT_Quotation_Price = new EE_DT().DTQuotation_Price();
        private DataTable DT_Quotation = new EE_DT().DTQuotation();
        private DataTable DT_008 = new DataTable();
        /// <summary>
        /// These three take the EE_TmpFile values at construction; replacing them in EE_TmpFile
        /// later does not update these fields.
        /// </summary>
        private DataTable DT_F008 = EE_TmpFile.F008;
        private DataTable DT_TmpSend = EE_TmpFile.DT_TmpSend;
        private DataTable UsersInfo = EE_TmpFile.UsersInfo;
        private readonly Dictionary<string, string> StateDictionary = EE_DT.EE_StateDictionary();
        private readonly Queue<string> TempC17 = new Queue<string>();
        private readonly Queue<EE_DGVRows> TempSendRowData = new Queue<EE_DGVRows>();
        private readonly EE_ReSendMessage ReSendMessage = new EE_ReSendMessage();
        private EE_DgvHeaderMerger DgvHdMergr;
        /// <summary>
        /// Eight characters, matching the FormID width in the P01 layout.
        /// </summary>
        private readonly string FormID = "00004001";
        private string limituser = string.Empty;
        private string buyFixVal = string.Empty;
        private string sellFixVal = string.Empty;
        private string Sort = string.Empty;
        private string SearchStockID = string.Empty;
        private int SearchStockIDModleCount;
        private int NowCurrRow;
        private Point NowPoint;
        private int CountDown;
        private int columnDown;
        private int errorCount;
        private bool Search;
        private bool delete;
        public string SaveFileName = "U02";
        public string SaveFilter = "All files (*.*)|*.*";
        /// <summary>
        /// Filled in Load from the designer layout before EE_SetIMage runs.
        /// </summary>
        private Size Btn_File_Size;
        private Size Btn_Select_Size;
        private Point btn_Quotation_Location, Btn_Delete_Location, Btn_Search_Location, Btn_Declare_Location, Btn_Import_Location,
            Btn_Exported_Location, Btn_Select_Up_Location, Btn_Select_Down_Location;

        public EE_Quotation()
        {
            InitializeComponent();
        }

        private void EE_Quotation_Load(object sender, EventArgs e)
        {
            try
            {
                DgvHdMergr = new EE_DgvHeaderMerger(dataGridView1);
                // ParentForm must be EE_Main; anything else throws and is reported by the catch
                // below.
                limituser = ((EE_Main)ParentForm).limituser;
                // Rows[0] throws when no login row exists; the catch then reports it and the rest
                // of setup is skipped.
                DT_008 = EE_CommonFunction.EE_GetDT008(UsersInfo.Rows[0]["BrokerID"].ToString(), true, false);
                Stock_ID.Items.Clear();
                foreach (DataRow dr in DT_008.Rows)
                {
                    Stock_ID.Items.Add(dr["stockID"].ToString());
                }
                // Taken before EE_SetIMage, so they hold the designer sizes and positions.
                Btn_File_Size = Btn_Delete.Size;
                Btn_Select_Size = Btn_Select_Up.Size;
                btn_Quotation_Location = btn_Quotation.Location;
                Btn_Delete_Location = Btn_Delete.Location;
                Btn_Search_Location = Btn_Search.Location;
                Btn_Declare_Location = Btn_Declare.Location;
                Btn_Import_Location = Btn_Import_File.Location;
                Btn_Exported_Location = Btn_Exported_File.Location;
                Btn_Select_Up_Location = Btn_Select_Up.Location;
                Btn_Select_Down_Location = Btn_Select_Down.Location;
                EE_SetIMage();
                // The grid binds through a BindingSource over DT_Quotation, so row changes show on
                // the grid.
                dataGridView1.DataSource = new BindingSource { DataSource = DT_Quotation };
                EE_SortMode();
                EE_AddNewRows();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(Name, ex);
            }
        }

        /// <summary>
        /// 沒有狀態圖(DBNull)的列不顯示圖(Mono 不會把 DBNull 轉成空白圖)
        /// </summary>
        private void EE_StateImageFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value && dataGridView1.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = null;
                // FormattingApplied stops the grid from trying to convert the value again.
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 顯示訊息(不移動欄位)
        /// </summary>
        private void EE_Info4Alert(string Info)
        {
            EE_Info4Alert(Info, null);
        }

        /// <summary>
        /// 顯示查詢結果筆數
        /// </summary>
        private void EE_Info()
        {
            // Rows whose Stock_ID is DBNull or empty are not counted: "as string" yields null for
            // DBNull.
            lb_Info1.Text = "查詢" + DT_Quotation.Rows.Cast<DataRow>().Count(r => !string.IsNullOrEmpty(r["Stock_ID"] as string)) + "筆資料";
            lb_Info2.Text = string.Empty;
            lb_Info3.Text = string.Empty;
            lb_Info4.Text = "完成查詢";
        }

        /// <summary>
        /// 載入查詢回覆檔(UC16): 每行與 U05 匯入檔同格式(代號 0-5、買賣別 6、價格 7-16、張 19-23、股 24-26), 狀態為已確認(00)
        /// </summary>
        private void EE_SetData(string FileCode)
        {
            foreach (string line in EE_CommonFunction.EE_GetFileTOString("DownLoad", FileCode))
            {
                // Offsets are byte offsets in Encoding.Default, so a multi-byte character moves
                // every field after it.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(line);
                // Lines shorter than 27 bytes, the end of the share field, are skipped.
                if (bytes.Length < 27)
                    continue;
                string stockId = System.Text.Encoding.Default.GetString(bytes, 0, 6);
                // Only "B" maps to buy ("1"); any other byte is treated as sell ("2").
                string buySell = System.Text.Encoding.Default.GetString(bytes, 6, 1) == "B" ? "1" : "2";
                // Quotes in the ID are doubled for the Select filter. A second line for the same
                // stock updates the same row, so a buy line and a sell line fill both sides of one
                // row.
                DataRow row = DT_Quotation.Select("Stock_ID='" + stockId.Replace("'", "''") + "'").FirstOrDefault();
                if (row == null)
                {
                    // EE_ReMoveNullRow runs before a new row is appended.
                    EE_ReMoveNullRow();
                    row = DT_Quotation.NewRow();
                    DT_Quotation.Rows.Add(row);
                }
                // Price is bytes 7–16, and bytes 19–26 give the 8-digit quantity (lots + shares).
                EE_SetNewRow(false, buySell, row, stockId, System.Text.Encoding.Default.GetString(bytes, 7, 10), System.Text.Encoding.Default.GetString(bytes, 19, 8), "00");
            }
        }

        /// <summary>
        /// 寫入一邊(1 買, 其他 賣)的報價: 價格與量(張 5 碼 + 股 3 碼, 債券 8 碼張數), 並以 State 更新狀態圖
        /// </summary>
        private void EE_SetNewRow(bool unlockBtn, string Side, DataRow DR, string StockID, string Price, string Qty, string State)
        {
            string SideText = Side == "1" ? "Buy" : "Sell";
            // A null Qty becomes "00000000". "1500" becomes "00001500".
            string Volume = (Qty ?? string.Empty).Trim().PadLeft(8, '0');
            DR["Stock_ID"] = StockID;
            // The value from EE_ConvertDecimal is written with at most four decimals and no
            // trailing zeros, so 12.5000 shows as 12.5.
            DR[SideText + "_Price"] = EE_CommonFunction.EE_ConvertDecimal(Price).ToString("0.####");
            if (EE_CommonFunction.EE_GetStockKind(StockID) == "03")
            {
                // Kind "03" keeps all 8 digits as lots and clears the shares column.
                DR[SideText + "_Volume"] = Volume;
                DR[SideText + "_Volume_1"] = null;
            }
            else
            {
                // "00001500" splits into lots "00001" and shares "500". This assumes the padded
                // text has at least 8 characters.
                DR[SideText + "_Volume"] = Volume.Substring(0, 5);
                DR[SideText + "_Volume_1"] = Volume.Substring(5, 3);
            }
            if (State == "00") // only a query reply confirms the side: its price and volume are then the standing quote
            {
                DR[SideText + "_Price_1"] = DR[SideText + "_Price"];
                DR[SideText + "_Volume_All"] = Volume;
            }
            EE_UpdateState(Side, State, DR);
            if (unlockBtn)
            {
                // Buttons are unlocked only after the state image has been updated.
                EE_lockBtn(true);
            }
        }

        /// <summary>
        /// 畫面上的價格與量是否與匯入值相同
        /// </summary>
        private bool EE_DataEquals(string Side, DataRow DR, string StockID, string Price, string Qty)
        {
            string SideText = Side == "1" ? "Buy" : "Sell";
            // Rebuilds the 8-digit quantity from the grid: lots "10" and shares "500" give
            // "00010500", matching the file field.
            string Volume = EE_CommonFunction.EE_GetStockKind(StockID) == "03"
                ? DR[SideText + "_Volume"].ToString().PadLeft(8, '0')
                : DR[SideText + "_Volume"].ToString().PadLeft(5, '0') + DR[SideText + "_Volume_1"].ToString().PadLeft(3, '0');
            // Prices are compared as decimals, so "12.5" and "0000012.50" count as equal.
            return EE_CommonFunction.EE_ConvertDecimal(DR[SideText + "_Price"].ToString()) == EE_CommonFunction.EE_ConvertDecimal(Price)
                && Volume == Qty.PadLeft(8, '0');
        }

        /// <summary>
        /// 最後確認的報價(_1 與 _Volume_All)是否與匯入值相同
        /// </summary>
        private bool EE_DataEquals_1(string Side, DataRow DR, string StockID, string Price, string Qty)
        {
            string SideText = Side == "1" ? "Buy" : "Sell";
            return EE_CommonFunction.EE_ConvertDecimal(DR[SideText + "_Price_1"].ToString()) == EE_CommonFunction.EE_ConvertDecimal(Price)
                && DR[SideText + "_Volume_All"].ToString().PadLeft(8, '0') == Qty.PadLeft(8, '0');
        }
    }
}
