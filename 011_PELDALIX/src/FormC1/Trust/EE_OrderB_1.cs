/*
 * Exports the order table passed to the constructor to a file in one of two layouts. The U09
 * layout is built from rows filtered by State through the check boxes, and the U07 layout from
 * every row with a stock ID. Both buttons run the same selection check and then call
 * EE_GetTempDatable, which fills DT_OrderB_1 and sets path and FileName. They then write the table
 * with EE_Write, report the target path on the first open EE_OrderB form and close. Save uses the
 * configured folder plus a fixed file name, while Save Other asks the user for the path.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using PELDALIX.EE_Data;

namespace PELDALIX.FormC1.Trust
{
    public partial class EE_OrderB_1 : Form
    {
        #region 區域變數宣告
        
            /// <summary>
            /// Source rows from the caller; this form only reads it through Select and row loops
            /// and never changes it.
            /// </summary>
            private DataTable _dt;

            //臨時使用
            private DataTable DT;
            //於下載的報表檔
            private DataTable DT_OrderB_1;

            /// <summary>
            /// path and FileName are set by each EE_GetTempDatable call; FileName starts with a
            /// backslash so that path + FileName joins folder and file.
            /// </summary>
            private string path = string.Empty;
            private string FileName = string.Empty;
            
            #endregion 

            #region 初始化
            /// <summary>
            /// With this constructor _dt and DT stay null, so either button ends in an exception
            /// that the button's catch reports.
            /// </summary>
            public EE_OrderB_1()
            {
                InitializeComponent();
            }

            /// <summary>
            /// Clone copies only the schema, so DT starts empty and has the same columns, which
            /// lets ImportRow copy rows from _dt into it.
            /// </summary>
            public EE_OrderB_1(DataTable dt)
            {
                InitializeComponent();
                _dt = dt;
                DT = dt.Clone();
            }
            private void EE_OrderB_1_Load(object sender, EventArgs e)
            {
                try
                {
                    EE_CheckedListBoxSet();
                }
                catch (Exception ex)
                {
                    PELDALIX.App_Code.EE_CommonFunction.EE_ErrorMessage(Name, ex);
                }
            }
            /// <summary>
            /// Empty body, so the Load handler currently has no effect.
            /// </summary>
            private void EE_CheckedListBoxSet()
            {
            }
            #endregion 

            #region 事件區

            private void button1_Click(object sender, EventArgs e)
            {
                try
                {
                    // Only the U09 choice with no box ticked is rejected; the U07 choice ignores
                    // the check boxes.
                    if(radioButton1.Checked && !checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked && !checkBox4.Checked)
                    {
                        PELDALIX.App_Code.EE_CommonFunction.EE_MessageBoxShow("未選取存檔型態,請重新輸入 ! ", false, "W");
                        return;
                    }
                    // Must run before EE_Write because it sets DT_OrderB_1, path and FileName.
                    EE_GetTempDatable();
                    PELDALIX.App_Code.EE_CommonFunction.EE_Write(DT_OrderB_1, path + FileName);
                    // If no EE_OrderB form is open, the file is still written and the form closes
                    // with no status message.
                    EE_OrderB OrderB = Application.OpenForms.OfType<EE_OrderB>().FirstOrDefault();
                    if (OrderB != null)
                    {
                        OrderB.EE_SetInfoMsg("完成匯出檔案至" + path + FileName);

                    }
                    Close();
                }
                catch (Exception ex)
                {
                    PELDALIX.App_Code.EE_CommonFunction.EE_ErrorMessage(Name, ex);
                }
            }

            private void button2_Click(object sender, EventArgs e)
            {
                try
                {
                    if (radioButton1.Checked && !checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked && !checkBox4.Checked)
                    {
                        PELDALIX.App_Code.EE_CommonFunction.EE_MessageBoxShow("未選取存檔型態,請重新輸入 ! ", false, "W");
                        return;
                    }
                    EE_GetTempDatable();
                    // The chosen path replaces path + FileName; on cancel or an empty name the
                    // method returns without writing and the form stays open.
                    string FileName_tmp = PELDALIX.App_Code.EE_CommonFunction.EE_SvaeFileDialog("", "資料檔|*");
                    if (string.IsNullOrEmpty(FileName_tmp))
                    {
                        return;
                    }
                    PELDALIX.App_Code.EE_CommonFunction.EE_Write(DT_OrderB_1, FileName_tmp);
                    EE_OrderB OrderB = Application.OpenForms.OfType<EE_OrderB>().FirstOrDefault();
                    if (OrderB != null)
                    {
                        OrderB.EE_SetInfoMsg("完成匯出檔案至" + FileName_tmp);

                    }
                    Close();
                }
                catch (Exception ex)
                {
                    PELDALIX.App_Code.EE_CommonFunction.EE_ErrorMessage(Name, ex);
                }
            }
            /// <summary>
            /// 取得暫存dataTable
            /// </summary>
            private void EE_GetTempDatable()
            {
                if (radioButton1.Checked)
                {
                    path = PELDALIX.App_Code.EE_CommonFunction.EE_GetPath("DownLoad");
                    // DT outlives a failed or cancelled click, so clearing it keeps rows from
                    // piling up across clicks.
                    DT.Clear();
                    #region 選擇日期內的U09報表

                    if (checkBox1.Checked)
                    {
                        DataRow[] dr = _dt.Select("State = '完成'");
                        foreach (var item in dr)
                        {
                            DT.ImportRow(item);
                        }
                    }
                    if (checkBox2.Checked)
                    {
                        DataRow[] dr = _dt.Select("State like '%錯誤%'");
                        foreach (var item in dr)
                        {
                            DT.ImportRow(item);
                        }
                    }
                    // checkBox3 adds completed and error rows only where checkBox1 or checkBox2
                    // did not already add them, so no row is imported twice; with boxes 1 and 3
                    // ticked, completed rows come from box 1 and error rows from box 3.
                    if (checkBox3.Checked)
                    {
                        if (!checkBox1.Checked)
                        {
                            DataRow[] dr = _dt.Select("State = '完成'");
                            foreach (var item in dr)
                            {
                                DT.ImportRow(item);
                            }
                        }
                        if (!checkBox2.Checked)
                        {
                            DataRow[] dr = _dt.Select("State like '%錯誤%'");
                            foreach (var item in dr)
                            {
                                DT.ImportRow(item);
                            }
                        }
                    }
                    if (checkBox4.Checked)
                    {
                        // Matches the state with and without a trailing space.
                        DataRow[] dr = _dt.Select("State = '新增未報' or State = '新增未報 '");
                        foreach (var item in dr)
                        {
                            DT.ImportRow(item);
                        }
                    }
                    #endregion 


                    // A fresh table is built on every call; if the filters select nothing it stays
                    // empty and an empty file is written.
                    DT_OrderB_1 = new EE_DT().DT_U09();
                    FileName = "\\U09";
                    if (DT.Rows.Count > 0)
                    {
                        EE_DTU09();
                    }

                }
                else if (radioButton2.Checked)
                {
                    path = PELDALIX.App_Code.EE_CommonFunction.EE_GetPath("Upload");
                    DT_OrderB_1 = new EE_DT().DT_U07();
                    FileName = "\\U07";
                    // The U07 layout takes all of _dt, not the filtered DT.
                    if (_dt.Rows.Count > 0)
                    {
                        EE_DTU07();
                    }
                }
            }


            /// <summary>
            /// 組成上傳報表
            /// </summary>
            private void EE_DTU07()
            {
                foreach (DataRow dr in _dt.Rows)
                {

                    // Rows whose Stock_ID is blank after trimming are skipped.
                    if (dr["Stock_ID"].ToString().Trim() != "")
                    {
                        // Commas are removed before parsing, and the value gets four decimals
                        // before padding to 10 with '0'; for example "1,234.5" becomes
                        // "1234.5000". Volume is parsed as an int, and the commas that "N0"
                        // inserts are stripped again, so "1,500" ends as "1500" before padding to
                        // 8.
                        string price = PELDALIX.App_Code.EE_CommonFunction.EE_LeftStringToSend(10, '0', string.Format("{0:F4}", Convert.ToDouble(dr["Price"].ToString().Replace(",", ""))).Replace(",", ""));
                        string volume = PELDALIX.App_Code.EE_CommonFunction.EE_LeftStringToSend(8, '0', Convert.ToInt32(dr["Volume"].ToString().Replace(",", "")).ToString("N0").Replace(",", ""));

                        DataRow SDDR = DT_OrderB_1.NewRow();
                        // Order sequence is sent as seven spaces and UserDefined as eight spaces.
                        SDDR["Orderseq"] = " ".PadLeft(7, ' ');
                        SDDR["Operation"] = "A";
                        SDDR["InvestorID"] = dr["Inverstor_ID"];
                        SDDR["StockID"] = dr["Stock_ID"];
                        // Any value other than "買" maps to "2".
                        SDDR["BuyorSell"] = dr["BuyOrSell"].ToString() == "買" ? "1" : "2";
                        SDDR["Price"] = price;//需依照規格 數字規定 (去除小數點)
                        SDDR["Volume"] = volume;//需依照規格 數字規定(左邊補零)
                        SDDR["OrderBrokerID"] = dr["Broker_ID"];
                        SDDR["UserDefined"] = " ".PadRight(8, ' ');
                        DT_OrderB_1.Rows.Add(SDDR);
                    }
                }
            }
            /// <summary>
            /// 組成下載報表
            /// </summary>
            private void EE_DTU09()
            {
                // Reads the state-filtered DT, not _dt.
                foreach (DataRow dr in DT.Rows)
                {
                    DataRow SDDR = DT_OrderB_1.NewRow();
                    SDDR["Orderseq"] = dr["Order_Seq"];
                    SDDR["InvestorID"] = dr["Inverstor_ID"];
                    SDDR["StockID"] = dr["Stock_ID"];
                    SDDR["BuyorSell"] = dr["BuyOrSell"].ToString() == "買" ? "1" : "2";
                    // Unlike U07, Price is converted without removing commas, and Volume is copied
                    // unchanged.
                    SDDR["Price"] = PELDALIX.App_Code.EE_CommonFunction.EE_LeftStringToSend(10, '0', string.Format("{0:F4}", Convert.ToDouble(dr["Price"])));
                    SDDR["Volume"] = dr["Volume"];
                    SDDR["OrderBrokerID"] = dr["Broker_ID"];
                    // The two-character Status comes from the row's State through EE_GetErrorCode.
                    SDDR["Status"] = EE_GetErrorCode(dr);
                    SDDR["UserDefined"] = " ".PadRight(8, ' ');
                    DT_OrderB_1.Rows.Add(SDDR);

                }
            }

            /// <summary>
            /// 依據State 欄位內容 轉換為報表狀態欄位 2個字元
            /// </summary>
            private string EE_GetErrorCode(System.Data.DataRow dr)
            {
                // Mapping: "完成" gives "00"; a state containing "錯誤" gives its third and fourth
                // characters, for example "錯誤12" gives "12" and "錯誤" alone gives two spaces after
                // padding; "已申報" gives "_0"; the new-unreported states give two spaces; anything
                // else gives an empty string.
                string da = dr["State"] as string;
                string erroStr = "";
                if (da == "完成")
                {
                    erroStr = "00";
                }
                else if (da.IndexOf("錯誤") > -1)
                {
                    erroStr = da.PadRight(4, ' ').Substring(2, 2);
                }
                else if (da == "已申報")
                {
                    erroStr = "_0";
                }
                else if (da == "新增未報" || da == "新增未報 ")
                {
                    erroStr = "  ";
                }

                return erroStr;
            }

            #endregion 
    }
}
