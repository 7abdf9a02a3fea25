/*
 * Saves the current window layout to a named .ini file in the user's folder and lists the files
 * already saved there. On load, the folder path comes from the first row of EE_TmpFile.UsersInfo,
 * and the grid is bound to the table from EE_GetFileINI; clicking a row copies its first cell into
 * the file-name box. Saving checks the name, then collects the name, position, window state, size
 * and EE_ClickDeal extras of each open form listed in EE_TmpFile.SaveForm. These are written into
 * DT_SaveWDGroup in reverse order and passed to EE_Write. EE_TmpFile.IsSaveForm is false while
 * saving and becomes true once the write returns.
 */
#region 命名空間及相關命名引用
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.MarketMaking;


#endregion

namespace PELDALIX.FormC1.WindowsF
{
    /// <summary>
    /// EE_SaveWDGroup 
    /// 功能說明:WS檢視儲存
    /// 參數說明:EE_SaveWDGroup
    /// 回傳值說明:無
    /// 其他:無
    /// </summary>
    public partial class EE_SaveWDGroup : Form
    {
        #region Function
        /// <summary>
        /// 建構子
        /// </summary>
        public EE_SaveWDGroup()
        {
            InitializeComponent();
        }
        #endregion
        #region 變數宣告
        /// <summary>
        /// Table of saved layout files shown in the grid; its first column is read as the file
        /// name.
        /// </summary>
        DataTable EE_WD;
        /// <summary>
        /// Rows of ':'-terminated values written to the .ini file; created by EE_DT in EE_initData
        /// and rebuilt on each save.
        /// </summary>
        DataTable DT_SaveWDGroup;
        string FullPath = string.Empty;
        string UserID = string.Empty;
        #endregion
        /// <summary>
        /// WDGroup視窗開啟事件
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void EE_SaveWDGroup_Load(object sender, EventArgs e)
        {
            try
            {
                EE_initControl();
                EE_initData();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }            
        }
        /// <summary>
        /// 初始化控制項
        /// </summary>
        private void EE_initControl()
        {
            // CellClick fires for a click anywhere in a cell, not just on its content.
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.roomDataGridView_CellContentClick);
        }
        /// <summary>
        /// 初始化資料
        /// </summary>
        private void EE_initData()
        {
            // UsersInfo must already hold at least one row with an ID; otherwise this throws and
            // the Load handler reports the error.
            UserID = EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString();
            FullPath = EE_CommonFunction.EE_GetPath("Users\\"+UserID);
            DT_SaveWDGroup = new EE_DT().DTSaveWDGroup();
            textBox1.Text = FullPath;
            EE_WD = EE_CommonFunction.EE_GetFileINI("");
            dataGridView1.DataSource = EE_WD;
            EE_DGV_ClumnsName();
        }

        /// <summary>
        /// 資料表欄位修改
        /// </summary>
        private void EE_DGV_ClumnsName()
        {
            Font font = new System.Drawing.Font("", 10.5f);
            this.dataGridView1.Font = font;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            // Assumes the bound table has at least two columns, file name first and date second.
            this.dataGridView1.Columns[0].HeaderText = @"檔名";
            this.dataGridView1.Columns[1].HeaderText = @"日期";
            this.dataGridView1.Columns[1].Width =165 ;
        }

        /// <summary>
        /// 儲存WS檢視
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void Btn_Save_Windows_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first, so the flag stays false if validation fails or an exception occurs;
                // it is set to true only after EE_Write returns.
                EE_TmpFile.IsSaveForm = false;
                
                if (string.IsNullOrWhiteSpace(txt_FileName.Text))
                {
                    EE_CommonFunction.EE_MessageBoxShow("請輸入檔名!", false, "W");
                    return;
                }

                // The comparison is exact and case-sensitive, so only the uppercase spelling is
                // rejected.
                if (txt_FileName.Text == "STOCKSEL")
                {
                    EE_CommonFunction.EE_MessageBoxShow(@"不可使用 STOCKSEL 請重新輸入 檔案名！", false, "W");
                    return;
                }
                    

                //檢查有幾個在執行途中
                int fcnt = Application.OpenForms.Count;
                //存在兩個以上才執行下面的步驟(自身)
                if (fcnt > 1)
                {
                    // The eight lists are parallel: each accepted form adds exactly one entry to
                    // every list, so index j describes the same form in all of them. When this
                    // form is the only open one, the lists are skipped and DT_SaveWDGroup is
                    // written as it stands.
                    List<string> SaveForm_ID = new List<string>();
                    List<string> SaveForm_Xpoint = new List<string>();
                    List<string> SaveForm_Ypoint = new List<string>();
                    List<string> SaveForm_Visible = new List<string>();
                    //記錄訂單號
                    List<string> SaveForm_itemTxt_sub = new List<string>();
                    //記錄訂單股票
                    List<string> SaveButton_Clickfunc = new List<string>();
                    //記錄表單大小 --HEIGHT
                    List<string> SaveHEIGHT = new List<string>();
                    //記錄表單大小 --WIDTH
                    List<string> SaveWIDTH = new List<string>();
                    foreach (DataRow dr in EE_TmpFile.SaveForm.Rows)
                    {
                        // Forms in SaveForm that are no longer open give null from the name lookup
                        // and are skipped.
                        Form frm = Application.OpenForms[dr["FormName"] as string];
                        if (frm != null)
                        {
                            // The main window is handled in its own branch below, and the other
                            // excluded names are never saved.
                            if (frm.Name != "EE_Main" && frm.Name != "EE_SaveWDGroup" && frm.Name != "EE_SystemInfo" && frm.Name.IndexOf("ZZZZ") < 0 && frm.Name.IndexOf("9999") < 0)
                            {
                                SaveForm_ID.Add(frm.Name);
                                SaveForm_Visible.Add(frm.WindowState.ToString());
                                string itemTxt_sub = "";
                                string menusel = "";
                                // EE_ClickDeal windows are recorded in their current state,
                                // together with their itemTxt_sub and menusel values. Other
                                // windows are switched to Normal just long enough to read their
                                // restored position and size. For example, a maximized window is
                                // recorded at its normal bounds instead of full screen, and is
                                // then maximized again.
                                if (frm.Name.IndexOf("EE_ClickDeal") >= 0)
                                {
                                    SaveForm_Xpoint.Add(frm.Location.X.ToString());
                                    SaveForm_Ypoint.Add(frm.Location.Y.ToString());
                                    itemTxt_sub = ((EE_ClickDeal)frm).itemTxt_sub;
                                    menusel = ((EE_ClickDeal)frm).menusel;
                                    SaveForm_itemTxt_sub.Add(itemTxt_sub);
                                    SaveButton_Clickfunc.Add(menusel);
                                    SaveHEIGHT.Add(frm.Height.ToString());
                                    SaveWIDTH.Add(frm.Width.ToString());
                                }
                                else
                                {
                                    //增加改變最大最小值能夠記錄視窗位置
                                    FormWindowState FromStatus = frm.WindowState;
                                    frm.WindowState = FormWindowState.Normal;
                                    SaveForm_Xpoint.Add(frm.Location.X.ToString());
                                    SaveForm_Ypoint.Add(frm.Location.Y.ToString());
                                    SaveForm_itemTxt_sub.Add("");
                                    SaveButton_Clickfunc.Add("");
                                    SaveHEIGHT.Add(frm.Height.ToString());
                                    SaveWIDTH.Add(frm.Width.ToString());
                                    //修改最大最小值視窗位置
                                    frm.WindowState = FromStatus;
                                }
                            }
                            //主視窗
                            else if (frm.Name == "EE_Main")
                            {
                                // The main window's location and size are read in whatever state
                                // it is in, with empty strings for the two EE_ClickDeal fields.
                                SaveForm_ID.Add(frm.Name);
                                SaveForm_Xpoint.Add(frm.Location.X.ToString());
                                SaveForm_Ypoint.Add(frm.Location.Y.ToString());
                                SaveForm_Visible.Add(frm.WindowState.ToString());
                                //主視窗的新增三個欄位
                                SaveForm_itemTxt_sub.Add("");
                                SaveButton_Clickfunc.Add("");
                                SaveHEIGHT.Add(frm.Height.ToString());
                                SaveWIDTH.Add(frm.Width.ToString());
                            }
                        }
                    }
                    
                    {
                        int i = 0;
                        // Rows are rebuilt from scratch. j walks the lists backwards while i
                        // counts up, so forms collected as [EE_Main, A, B] are written as rows B,
                        // A, EE_Main.
                        DT_SaveWDGroup.Rows.Clear();
                        //重新排序將getform 調到main視窗前方
                        for (int j = SaveForm_ID.Count - 1; j >= 0; j--)
                        {
                            DT_SaveWDGroup.Rows.Add(DT_SaveWDGroup.NewRow());
                            // Column 0 is left unset, and columns 1 to 8 each get the value
                            // followed by ':'. For example, a form named EE_Quote at X = 120 is
                            // stored as "EE_Quote:" and "120:"; any ".ini" in a form name is
                            // stripped.
                            DT_SaveWDGroup.Rows[i][1] = ((SaveForm_ID.Count > 0 ? SaveForm_ID[j].Replace(".ini", "") : "") + ":");
                            DT_SaveWDGroup.Rows[i][2] = ((SaveForm_Xpoint.Count > 0 ? SaveForm_Xpoint[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][3] = ((SaveForm_Ypoint.Count > 0 ? SaveForm_Ypoint[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][4] = ((SaveForm_Visible.Count > 0 ? SaveForm_Visible[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][5] = ((SaveForm_itemTxt_sub.Count > 0 ? SaveForm_itemTxt_sub[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][6] = ((SaveButton_Clickfunc.Count > 0 ? SaveButton_Clickfunc[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][7] = ((SaveHEIGHT.Count > 0 ? SaveHEIGHT[j] : "") + ":");
                            DT_SaveWDGroup.Rows[i][8] = ((SaveWIDTH.Count > 0 ? SaveWIDTH[j] : "") + ":");
                            i++;
                        }
                    }
                }

                //儲存到ini檔
                EE_CommonFunction.EE_Write(DT_SaveWDGroup, FullPath + "\\" + txt_FileName.Text + ".ini");

                // The flag is set once the write returns, whether or not the file check below
                // succeeds.
                EE_TmpFile.IsSaveForm = true;
                // Success is judged only by whether the file now exists. If it does not, the name
                // is assumed to contain a character Windows does not allow in file names, and
                // those characters are listed.
                if (File.Exists(FullPath + @"\" + txt_FileName.Text + ".ini"))
                {
                    EE_CommonFunction.EE_MessageBoxShow("存檔成功", false, "O");

                    // The grid is reloaded from disk before the window closes.
                    EE_WD = EE_CommonFunction.EE_GetFileINI("");
                    dataGridView1.DataSource = EE_WD;

                    this.Close();
                }
                else
                {
                    EE_CommonFunction.EE_MessageBoxShow("檔案名稱不可以包含下列任意字元：" + System.Environment.NewLine + "\\ / : * ? " + '"' + "< > |", false, "W");
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 關閉視窗
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 檔名輸入偵測
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void txt_FileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the two slash characters are blocked while typing; any other disallowed
                // character is caught by the file-existence check after saving.
                if ((e.KeyChar == '/') || (e.KeyChar == '\\'))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
        /// <summary>
        /// 當點選該列資料時列資料使其出現在檔名輸入欄位上
        /// </summary>
        /// <param name="sender">觸發事件的物件</param>
        /// <param name="e">事件自變數</param>
        private void roomDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is a header click, which is ignored.
                if (e.RowIndex > -1)
                {
                    txt_FileName.Text = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
    }
}
