/*
 * Edits the per-user list of stocks that get quote-volume alerts. Loading reads the user's file
 * into DT_Setup, adds any stock from F008 that is not yet listed as N, and fills the checklist in
 * row order. Saving copies the checks back to the rows by index, writes the file and reads it
 * again, which refreshes the shared EE_TmpFile.QuoteAlarmSetup.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.SyatemMaintain
{
    /// <summary>
    /// EE_QuoteAlarmSetup
    /// 功能說明:訊息設定檔, 每檔推薦股票是否做報價量警示(Y/N), 存於 Users\使用者\QuoteAlarm2.log
    /// </summary>
    public partial class EE_QuoteAlarmSetup : Form
    {
        private DataTable DT_Setup = new EE_DT().DTQuoteAlarmSetup();

        public EE_QuoteAlarmSetup()
        {
            InitializeComponent();
        }

        private static string EE_FilePath()
        {
            // Needs a user row in UsersInfo; Rows[0] throws on an empty table.
            return EE_CommonFunction.EE_GetPath("Users\\" + EE_TmpFile.UsersInfo.Rows[0]["ID"], "QuoteAlarm2.log");
        }

        /// <summary>
        /// 讀取 QuoteAlarm2.log 至 DT, 並將設為 Y 的股票代號記入 EE_TmpFile.QuoteAlarmSetup
        /// </summary>
        public static void EE_GetDT(DataTable DT)
        {
            // This is cleared before the existence check, so a missing file leaves the shared set
            // empty.
            EE_TmpFile.QuoteAlarmSetup.Clear();
            if (!File.Exists(EE_FilePath()))
            {
                return;
            }
            foreach (string Line in EE_CommonFunction.EE_GetFileTOString(EE_FilePath()))
            {
                // 格式: 股票代號=Y股票代號,股票名稱
                string[] Part = Line.Split('=');
                // Lines without '=' or with nothing after it are skipped. Example: 1101=Y1101,ABC
                // gives StockID 1101, YN1 Y and StockName ABC.
                if (Part.Length < 2 || Part[1] == "")
                {
                    continue;
                }
                DataRow NewRow = DT.NewRow();
                NewRow["StockID"] = Part[0];
                NewRow["YN1"] = Part[1].Substring(0, 1);
                // Everything after the first comma becomes the name, so commas inside a name are
                // kept.
                NewRow["StockName"] = Part[1].Contains(",") ? Part[1].Substring(Part[1].IndexOf(',') + 1) : "";
                NewRow["DataLine"] = Line;
                DT.Rows.Add(NewRow);
                if (NewRow["YN1"].ToString() == "Y")
                {
                    EE_TmpFile.QuoteAlarmSetup.Add(Part[0]);
                }
            }
        }

        private void EE_QuoteAlarmSetup_Load(object sender, EventArgs e)
        {
            EE_GetDT(DT_Setup);
            // 推薦股票(F008)中尚未設定者列為 N
            foreach (DataRow dr in EE_TmpFile.F008.Rows)
            {
                string StockID = dr["Value"].ToString();
                // Entries whose value is the text "null" are skipped, and so are stocks the file
                // already lists.
                if (StockID != "null" && !DT_Setup.AsEnumerable().Any(x => x["StockID"].ToString() == StockID))
                {
                    // Values are passed by position, so the table's column order must be YN1,
                    // StockID, StockName, DataLine.
                    DT_Setup.Rows.Add("N", StockID, dr["ContName"].ToString().Trim(), "");
                }
            }
            foreach (DataRow dr in DT_Setup.Rows)
            {
                checkedListBox1.Items.Add(dr["StockID"] + " " + dr["StockName"], dr["YN1"].ToString() == "Y");
            }
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DT_Setup.Rows.Count; i++)
            {
                // Item i maps to row i because load added the items in row order.
                DT_Setup.Rows[i]["YN1"] = checkedListBox1.GetItemChecked(i) ? "Y" : "N";
            }
            EE_CommonFunction.EE_FileWritQuoteAlarm2log(DT_Setup, EE_FilePath());
            // Clone copies only the schema, so this reload refreshes the shared alert set without
            // adding rows to DT_Setup.
            EE_GetDT(DT_Setup.Clone());
            Close();
        }
    }
}
