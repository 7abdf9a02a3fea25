/*
 * Serves a WinForms client as one static toolbox. It resolves data folders beside the program
 * folder, reads fixed-width and key=value files from the SystemData, DownLoad and Users folders
 * into DataTables, and writes ini-style, log and zip output. It also formats and validates
 * numbers, prices and IDs, checks permission bit values, and filters key presses in text boxes.
 * Many methods share the static tables in EE_TmpFile: EE_Get017 fills F017, which supplies names
 * and kinds to EE_Get008, EE_GetDT008, EE_GetStockName and EE_GetStockKind. EE_SetDTcrtPrice loads
 * DT_ctrlPric, which EE_UpdateDTcrtPrice and EE_GetCtrlPrice then use, and EE_ClearTempDT empties
 * those caches. Most failures are reported through EE_MessageBoxShow or EE_WriteLog and come back
 * as null, false or an empty value rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using Infralution.Localization;
using System.Collections;
using PELDALIX.EE_Data;
using PELDALIX.FormC1.SyatemMaintain;
using PELDALIX.FormC1.MarketMaking;
using System.ComponentModel;
namespace PELDALIX.App_Code
{
    /// <summary>
    /// Every member is static except the empty GetClickInfo, so callers use the class name and
    /// never need an instance.
    /// </summary>
    class EE_CommonFunction
    {

        /// <summary>
        /// Taken around the file writes in both EE_WriteLog overloads, so threads of this process
        /// don't interleave lines; other processes are not covered by it.
        /// </summary>
        private static readonly object LockFile = new object();

        /// <summary>
        /// Held by the Form overload of EE_MessageBoxShow while it builds and shows the box, so
        /// callers on different threads enter that step one at a time.
        /// </summary>
        private static readonly object LockYesNo = new object();

        /// <summary>
        /// The body is empty, so calling it has no effect.
        /// </summary>
        public void GetClickInfo(string FormName, string Actions, string Value) { }
        /// <summary>
        /// Goes two levels up from the startup folder: a startup folder X:\Root\Prg1\Bin gives
        /// X:\Root. EE_GetPath goes only one level up.
        /// </summary>
        public static string EE_GetPELDALIXPath()
        {
            string tpexpath = System.Windows.Forms.Application.StartupPath;
            DirectoryInfo di = Directory.GetParent(tpexpath);
            string FormatDirectory = di.Parent.FullName;
            return FormatDirectory;
        }

      
        /// <summary>
        /// 複製檔案
        /// </summary>
        /// <param name="Filter">工作站下載下來的檔名</param>
        /// <returns></returns>
        public static bool EE_MoveFile(string Filter,  string FormDirectory, string ToDirectory)
        {
            // Copies rather than moves, so the source file stays in place. The result starts true
            // and turns false on any exception: a missing source, a missing target folder, or a
            // target name that already exists, because CopyTo without overwrite refuses to replace
            // a file.
            bool Check = true;
            try
            {
                // Filter is joined as a plain file name with a backslash; it is not used as a
                // wildcard pattern.
                FileInfo t = new FileInfo(FormDirectory + "\\" + Filter);
                t.CopyTo(ToDirectory + "\\" + t.Name);
            }
            catch 
            {
                Check = false;
                
            }
            return Check;
        }
        /// <summary>
        /// 回傳Download目錄
        /// </summary>
        /// <returns>Download目錄</returns>
        public static string EE_GetPath(string FolderName)
        {
            string Path = "";
            Path = System.Windows.Forms.Application.StartupPath;
            // Data folders sit beside the program folder, one level above the startup folder:
            // startup X:\Root\Prg1 with FolderName "log" gives X:\Root\log. An empty FolderName
            // gives the parent path followed by a backslash.
            DirectoryInfo di = Directory.GetParent(Path);
            string FormatDirectory = di.FullName + "\\" + FolderName;
            // File.Exists returns false for a directory, so this branch runs on every call.
            // DirectoryInfo.Create does nothing when the folder already exists, which turns the
            // step into "make sure the folder exists".
            if (!System.IO.File.Exists(FormatDirectory))
            {
                DirectoryInfo Folder = new DirectoryInfo(FormatDirectory);
                Folder.Create();
            }
            return FormatDirectory;
        }

        /// <summary>
        /// 回傳DownLoad目錄之檔案目錄
        /// </summary>
        /// <param name="FileName">產生的目錄檔名</param>
        /// <returns>DownLoad目錄之檔案目錄</returns>
        public static string EE_GetPath(string FolderName, string FileName)
        {
            // Through the one-argument overload this creates the folder if needed, but it never
            // creates or checks the file; only the combined path comes back.
            string Path = EE_GetPath(FolderName);
            string FormatDirectory = Path + "\\" + FileName;

            return FormatDirectory;
        }

        /// <summary>
        /// 刪除檔案
        /// </summary>
        /// <param name="path">Down/OS</param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool EE_DeleteFile(string FolderName, string FileName)
        {
            bool Check = false;
            // Resolving the path creates the folder as a side effect. The method returns true only
            // when the file existed and was deleted; an exception from File.Delete reaches the
            // caller.
            string FormatDirectory = EE_GetPath(FolderName, FileName);
            if (System.IO.File.Exists(FormatDirectory))
            {
                System.IO.File.Delete(FormatDirectory);
                Check = true;
            }
            return Check;
        }

        /// <summary>
        /// 刪除檔案
        /// </summary>
        /// <param name="path">Down/OS</param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool EE_DeleteFolder(string FolderName)
        {
            // The empty file name gives the folder path with a trailing backslash. EE_GetPath
            // creates the folder when it is missing, so the existence test below passes after that
            // call, and the folder is then removed with all its contents and the method returns
            // true.
            string FormatDirectory = EE_GetPath(FolderName, "");
             
            bool result = false;

            try
            {
                //Check if directory exist   
                bool isExists = System.IO.Directory.Exists(FormatDirectory);

                if (isExists)
                {
                    System.IO.Directory.Delete(FormatDirectory, true);
                    
                    result = true;
                }
            }
            catch (Exception e)
            {
                // The caller gets a plain Exception whose message is the full ToString text of the
                // original, stack trace included, instead of the original exception type.
                throw new Exception(e.ToString());
            }
            return result;
        }
      

        /// <summary>
        /// 檢查是否檔案存在
        /// </summary>
        /// <param name="path">Down/OS</param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool EE_FileExists(string FolderName, string FileName)
        {
            bool Check = false;
            // Resolving the path creates the folder if it is missing, even when the answer is
            // false.
            string FormatDirectory = EE_GetPath(FolderName, FileName);
            if (System.IO.File.Exists(FormatDirectory))
            {
                Check = true;
            }
            return Check;
        }

        /// <summary>
        /// 檢查是否檔案存在
        /// </summary>
        /// <param name="path">Down/OS</param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool EE_FileExists(string path)
        {
            bool Check = false;
            if (System.IO.File.Exists(path))
            {
                Check = true;
            }
            return Check;
        }

        /// <summary>
        /// 查詢 下訂 取消 離開 堅的顯示
        /// </summary>
        /// <param name="SearchModle"></param>
        /// <param name="Btn_Search"></param>
        /// <param name="Btn_Modify"></param>
        /// <param name="Btn_Ok"></param>
        /// <param name="Btn_Cancel"></param>
        public static void EE_ButtonEnabled(bool SearchModle, Button Btn_Search, Button Btn_Modify, Button Btn_Ok, Button Btn_Cancel)
        {
            // In search mode (true) Search and Modify are enabled and OK and Cancel disabled; in
            // edit mode (false) it is the other way round.
            Btn_Search.Enabled = SearchModle;
            Btn_Modify.Enabled = SearchModle;
            Btn_Ok.Enabled = !SearchModle;
            Btn_Cancel.Enabled = !SearchModle;
        }

        /// <summary>
        /// DataGridView 統一設定格式 (欄寬不可調、列高不可調)
        /// </summary>
        public static void EE_SetDataGridViewStyle(DataGridView DGV)
        {
            DGV.AllowUserToResizeColumns = false;
            DGV.AllowUserToResizeRows = false;
        }


        /// <summary>
        /// 檢查語系
        /// </summary>
        /// <returns></returns>
        public static string EE_CheckLanguage()
        {

            // Returns the name of the Infralution CultureManager's application UI culture, e.g.
            // "en-US", which callers can compare against culture names.
            return CultureManager.ApplicationUICulture.ToString();
        }

        /// <summary>
        /// 取得IamgeList
        /// </summary>
        /// <returns></returns>
        public static Image EE_SetImage(string ImageName )
        {
            // The bytes are read into memory first so that the image does not keep the file on
            // disk open. The MemoryStream is not disposed here and has to stay alive as long as
            // the Image is used.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(EE_GetPath("image", ImageName))));

        }

        public static Image EE_SetImage(string ImageName, string Tag)
        {
            string temp = EE_GetPath("image", ImageName);
            // Same loading as the one-argument overload; Tag is then stored on the image so
            // callers can tell images apart later.
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(temp)));
            img.Tag = Tag;
            return img;

        }
        /// <summary>
        /// 取得001檔案內容
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_Get001()
        {
            // Error.tbl holds one "code=description" pair per line; EE_GetErrorString uses the
            // result when EE_TmpFile.F001 is empty.
            string filesPath = EE_GetPath("SystemData");
            string FilePath = filesPath + "\\Error.tbl";
            DataTable dt;
            // Returns null instead of an empty table when the file is missing, so callers test for
            // null before use.
            if (!EE_FileExists("SystemData", "Error.tbl"))
            {
                dt = null;
                return dt;
            }
            IEnumerable<String> List = File.ReadLines(FilePath, Encoding.Default);
            EE_DT DT_Fix = new EE_DT();
            dt = DT_Fix.DT001();
            foreach (string Tran in List)
            {
                DataRow NewRows = dt.NewRow();
                // Only the first two parts of the split are used, so a description that itself
                // contains '=' is cut at that sign. A line with no '=' still adds a row, with both
                // columns left unset.
                String[] Strarr = Tran.Split('=');
                if (Strarr.Length > 1)
                {
                    NewRows["code"] = Strarr[0].ToString();
                    NewRows["description"] = Strarr[1].ToString();
                }


                // Every line adds a row, blank lines included, in file order.
                dt.Rows.Add(NewRows);
            }

            return dt;
        }


        /// <summary>
        /// 取得002檔案內容
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_Get002()
        {

            // File 002 is fixed width, and EE_SubStr cuts it by byte position: bytes 5–8 are the
            // value and bytes 9–18 the name. A line whose bytes 5–8 read "1234" and bytes 9–18
            // read "ABC" gives Name "1234 - ABC" followed by the field's padding.
            string Path = EE_GetPath("SystemData", "002");
            DataTable dt;
            if (!EE_FileExists("SystemData", "002"))
            {
                dt = null;
                return dt;
            }
            IEnumerable<String> List = File.ReadLines(Path, Encoding.Default);
            EE_DT DT_Contract = new EE_DT();
            dt = DT_Contract.DTList();
            // Name_1 holds the bare name without the "value - " prefix, for controls that show
            // only the name.
            dt.Columns.Add(new DataColumn("Name_1", typeof(string)));
            foreach (string Tran in List)
            {
                DataRow NewRow = dt.NewRow();
                // Cutting by byte rather than by character keeps the columns aligned when earlier
                // fields contain double-byte characters.
                NewRow["Value"] = EE_SubStr(Tran, 5, 4);
                NewRow["Name"] = EE_SubStr(Tran, 5, 4) + " - " + EE_SubStr(Tran, 9, 10);
                NewRow["Name_1"] = EE_SubStr(Tran, 9, 10);
                dt.Rows.Add(NewRow);
            }
            // Only DefaultView is sorted; dt.Rows stays in file order. CaseSensitive makes later
            // Select and sort comparisons treat upper and lower case as different.
            dt.DefaultView.Sort = "Value ASC";
            dt.CaseSensitive = true;
            return dt;
        }

        /// <summary>
        /// 取得008檔案內容
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_Get008(string BrokerID, string UID)
        {

            // Builds the list of stocks for one broker from SystemData\008, with a blank first
            // row. As a side effect it appends one alert row to EE_TmpFile.DT_Alert for each stock
            // that EE_GetDT008 allows.
            DataTable F017 = EE_TmpFile.F017;
            DataTable DT_Alert = EE_TmpFile.DT_Alert;
            string ChFolder = EE_GetPath("SystemData", "008");
            // Resolving this path creates the Users\<UID> folder if it is missing.
            string FormatFolder = EE_GetPath("Users\\" + UID, "QuoteAlarm2.log");
            string Name = "";
            DataTable dt;

            if (!EE_FileExists("SystemData", "008"))
            {
                dt = null;
                return dt;
            }
            IEnumerable<String> List = EE_GetFileTOString("SystemData", "008");
            EE_DT DT_Contract = new EE_DT();
            dt = DT_Contract.DTList();


            // The placeholder row carries the text "null" as its Value, so a bound list opens on
            // an empty choice that callers can tell apart from a real stock ID.
            dt.Rows.Add(dt.NewRow());//創造出來的第一個為空白
            dt.Rows[0]["Value"] = "null";
            dt.Rows[0]["Name"] = "";
            dt.Rows[0]["Broker"] = "";
            dt.Rows[0]["ContName"] = "";
            dt.Rows[0]["BLastQty"] = "";
            dt.Rows[0]["SLastQty"] = "";


            //建立存放值的table
            DataTable dtT = new DataTable();
            dtT.Columns.Add(new DataColumn("Val", typeof(string)));

            foreach (String Tran in List)
            {
                // A record matches when characters 6–9 equal BrokerID exactly; characters 0–5 are
                // the stock ID.
                if (Tran.Substring(6, 4) == BrokerID)
                {
                    Byte[] StrByte = Encoding.Default.GetBytes(Tran);
                    string Cont_Name1 = String.Empty;
                    DataRow NewRow = dt.NewRow();
                    DataRow NewRow1 = dtT.NewRow();
                    NewRow["Value"] = Tran.Substring(0, 6);

                    NewRow["Broker"] = Tran.Substring(6, 4);
                    // ContName is cut by byte offset 10–19, while the broker test above uses
                    // character positions. The two agree when the first ten characters of the line
                    // are single-byte.
                    NewRow["ContName"] = Encoding.Default.GetString(StrByte, 10, 10);//StockCName
                    NewRow["BLastQty"] = "0";
                    NewRow["SLastQty"] = "0";

                    // The English and Chinese names come from F017, so EE_Get017 has to run first;
                    // when no row matches, both names stay empty.
                    DataRow[] drID = F017.Select("stockID='" + NewRow["Value"].ToString() + "'");
                    Name = (drID.Length > 0) ? drID[0]["stockFname"].ToString() : "";
                    Cont_Name1 = (drID.Length > 0) ? drID[0]["stockCname"].ToString() : "";
                    NewRow["Name"] = Name;



                    dt.Rows.Add(NewRow);
                    if (Tran.Substring(0, 6) != "" && Tran.Substring(0, 6) != null)
                    {
                        // Builds a line in the same "ID=YID,Name" format that
                        // EE_FileWritQuoteAlarm2log writes, e.g. "123456=Y123456,Name".
                        NewRow1["Val"] = Tran.Substring(0, 6) + "=Y" + Tran.Substring(0, 6) + "," + Cont_Name1;

                    }
                    dtT.Rows.Add(NewRow1);
                }

            }

            // Runs the permission filter with authority on and trust off, so the alerts cover only
            // stock kinds the user's User_Type allows.
            DataTable dtFilterStockKind = EE_GetDT008(BrokerID, true, false);
            {
                DataTable QuoteAlarmSetup = new EE_Data.EE_DT().DTQuoteAlarmSetup();
                EE_QuoteAlarmSetup.EE_GetDT(QuoteAlarmSetup);

                foreach (DataRow dr in dtFilterStockKind.Rows)
                {
                    {
                        // Alert rows are appended to the shared DT_Alert without clearing it;
                        // EE_ClearTempDT is what empties it between sessions.
                        DataRow NewRow = DT_Alert.NewRow();
                        NewRow["stockID"] = dr["stockID"].ToString();
                        NewRow["cont"] = dr["stockID"].ToString() + dr["stockCname"].ToString() + "(買)報價數量不足，請報價    (賣)報價數量不足，請報價";
                        DT_Alert.Rows.Add(NewRow);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// OpenAuthority : 是否開啟 PELDALIX 權限功能
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataTable EE_GetDT008(string BrokerID, bool OpenAuthority, bool OpenTrust)
        {

            // Filters F017 down to the stocks listed for BrokerID in file 008 whose stockkind the
            // user may see; returns null when F017 has not been created.
            DataTable dt = EE_TmpFile.F017;
            if (dt == null) return null;
            // Clone copies the columns only, so MyTable starts empty with the same schema as F017.
            DataTable MyTable = dt.Clone();
            // Reads User_Type from the first row of UsersInfo, so a user record has to be loaded
            // before this is called.
            int Users_Type = (Convert.ToInt32(EE_TmpFile.UsersInfo.Rows[0]["User_Type"]));
            var authority = EE_GetAuthority(Users_Type);
            List<string> FilterKindList = new List<string>();
            // With authority on, each bit value found in User_Type adds kinds: 2 adds "01", 256
            // adds "02", 512 adds "03", and 64 adds all three when OpenTrust is set. User_Type 770
            // (512+256+2) allows "03", "02" and "01". The zero entries of the authority array
            // match nothing.
            if (OpenAuthority)
            {
                foreach (int val in authority)
                {
                    if (val == 2)
                    {
                        FilterKindList.Add("01"); //EquityOption
                    }
                    else if (val == 256)
                    {
                        FilterKindList.Add("02"); //BondOption
                    }
                    else if (val == 512)
                    {
                        FilterKindList.Add("03"); //GOLD
                    }
                    else if (val == 64 && OpenTrust)
                    {
                        // Adding a kind twice does no harm, because the list is only searched with
                        // Exists.
                        FilterKindList.Add("01"); //EquityOption
                        FilterKindList.Add("02"); //BondOption
                        FilterKindList.Add("03"); //GOLD
                    }
                }
            }
            else
            {
                // With authority off, all three kinds are allowed whatever User_Type holds.
                FilterKindList.Add("01"); //EquityOption
                FilterKindList.Add("02"); //BondOption
                FilterKindList.Add("03"); //GOLD
            }

            IEnumerable<String> List = EE_GetFileTOString("SystemData", "008");

            // ToList reads the whole file once instead of re-reading it for every F017 row. If the
            // file cannot be read, the helper shows an error and returns null, and this query then
            // throws.
            IEnumerable<String> FilterBrokerList = (from i in List
                                                    where i.Substring(6, 4) == BrokerID
                                                    select i.Substring(0, 6)).ToList();

            foreach (DataRow dr in dt.Rows)
            {
                // A row is kept only if its stockID appears in the broker's list from file 008 and
                // its stockkind is one of the allowed kinds; ImportRow copies the row with its
                // values into MyTable.
                string FilterBroker = FilterBrokerList.FirstOrDefault(x => x == dr["stockID"].ToString()); //stockId
                if (FilterBroker != null)
                {
                    bool IsContain = FilterKindList.Exists(x => x.Equals(dr["stockkind"].ToString()));
                    if (IsContain)
                    {
                        MyTable.ImportRow(dr);
                    }
                }
            }
            return MyTable;
        }

        /// <summary>
        /// 組成017檔案內容
        /// </summary>
        public static void EE_Get017()
        {
            // Appends rows to the shared F017 without clearing it, so callers clear it first
            // (EE_ClearTempDT does) when reloading; a missing file leaves F017 as it was.
            DataTable F017 = EE_TmpFile.F017;
            if (!EE_FileExists("SystemData", "017"))

            {
                return;
            }
            // Each line of file 017 is a fixed-width record read by byte offset. The furthest
            // field ends at byte 120, so a line shorter than 121 bytes makes GetString throw.
            IEnumerable<String> List = EE_GetFileTOString("SystemData", "017");
            foreach (String Tran in List)
            {
                DataRow NewRow = F017.NewRow();
                // Fields: stockID bytes 0–5, stockType 6–7, stockCname 8–23, Listed_Day 34–41,
                // Listed_Progress 42, dollar 80–82, stockFname 99–118, stockkind 119–120.
                Byte[] StrByte = Encoding.Default.GetBytes(Tran);
                NewRow["stockID"] = Encoding.Default.GetString(StrByte, 0, 6);
                NewRow["stockType"] = Encoding.Default.GetString(StrByte, 6, 2);
                NewRow["stockCname"] = Encoding.Default.GetString(StrByte, 8, 16);
                NewRow["dollar"] = Encoding.Default.GetString(StrByte, 80, 3);
                NewRow["stockFname"] = Encoding.Default.GetString(StrByte, 99, 20);
                // Combines the ID and the trimmed Chinese name for display, e.g. "123456 -Name".
                NewRow["stockIdName"] = Encoding.Default.GetString(StrByte, 0, 6) + " -" + Encoding.Default.GetString(StrByte, 8, 16).Trim();
                NewRow["stockkind"] = Encoding.Default.GetString(StrByte, 119, 2);
                NewRow["Listed_Day"] = Encoding.Default.GetString(StrByte, 34, 8);
                NewRow["Listed_Progress"] = Encoding.Default.GetString(StrByte, 42, 1);
                F017.Rows.Add(NewRow);
            }
        }

        public static DataTable EE_GetDollarName()
        {

            // The file is opened before the existence test below, so when it is missing the read
            // helper shows its error box first, and the method then returns null.
            DataTable dt = new EE_DT().DTList();
            IEnumerable<String> List = EE_GetFileTOString("SystemData", "DollarName");
            // EE_GetDollar calls this method on every lookup, so the file is read again each time.
            if (!EE_FileExists("SystemData", "DollarName"))
            {
                return null;
            }
            foreach (String Tran in List)
            {
                DataRow NewRow = dt.NewRow();
                Byte[] StrByte = Encoding.Default.GetBytes(Tran);
                // Bytes 0–2 are the code and bytes 4 to the end of the line are the name; byte 3
                // is skipped. A line "ABC XYZ" gives Value "ABC" and Name "XYZ".
                NewRow["Name"] = Encoding.Default.GetString(StrByte, 4, Encoding.Default.GetByteCount(Tran) - 4);
                NewRow["Value"] = Encoding.Default.GetString(StrByte, 0, 3);
                dt.Rows.Add(NewRow);
            }
            return dt;
        }


        /// <summary>
        /// 讀取Users.dat內容
        /// </summary>
        /// <returns>Users.dat資料，讀取失敗回傳null</returns>
        public static DataTable EE_GetUsersdat()
        {
            // Users.dat comes from the DownLoad folder and holds one fixed-width user record per
            // line.
            DataTable dt = new EE_DT().DTUsersDat();
            IEnumerable<String> List = EE_GetFileTOString("DownLoad", "Users.dat");
            // A null list means the helper has already shown its own read error; this adds a
            // second box asking the user to reopen and returns null.
            if (List == null)
            {
                EE_MessageBoxShow("檔案下載失敗，請重新開啟",false,"E");
                dt = null;
                return dt;
            }

            foreach (String Tran in List)
            {
                DataRow NewRow = dt.NewRow();
                Byte[] StrByte = Encoding.Default.GetBytes(Tran);
                // Eighteen fields are cut by byte offset up to byte 122, so a line shorter than
                // 123 bytes throws.
                NewRow[0] = Encoding.Default.GetString(StrByte, 0, 4);
                NewRow[1] = Encoding.Default.GetString(StrByte, 4, 16);
                NewRow[2] = Encoding.Default.GetString(StrByte, 20, 11);
                NewRow[3] = Encoding.Default.GetString(StrByte, 31, 5);
                NewRow[4] = Encoding.Default.GetString(StrByte, 36, 8);
                NewRow[5] = Encoding.Default.GetString(StrByte, 44, 8);
                NewRow[6] = Encoding.Default.GetString(StrByte, 52, 10);
                NewRow[7] = Encoding.Default.GetString(StrByte, 62, 8);
                NewRow[8] = Encoding.Default.GetString(StrByte, 70, 12);
                NewRow[9] = Encoding.Default.GetString(StrByte, 82, 3);
                NewRow[10] = Encoding.Default.GetString(StrByte, 85, 10);
                NewRow[11] = Encoding.Default.GetString(StrByte, 95, 5);
                NewRow[12] = Encoding.Default.GetString(StrByte, 100, 6);
                NewRow[13] = Encoding.Default.GetString(StrByte, 106, 5);
                NewRow[14] = Encoding.Default.GetString(StrByte, 111, 5);
                NewRow[15] = Encoding.Default.GetString(StrByte, 116, 1);
                NewRow[16] = Encoding.Default.GetString(StrByte, 117, 1);
                NewRow[17] = Encoding.Default.GetString(StrByte, 118, 5);
                // Column 18 joins the four-byte code and the trimmed field 1, e.g. "1234-Name";
                // column 19 joins fields 4 and 6 without trimming.
                NewRow[18] = NewRow[0].ToString() + "-" + NewRow[1].ToString().Trim();
                NewRow[19] = NewRow[4].ToString() + "-" + NewRow[6].ToString();//User_Full_Name

                dt.Rows.Add(NewRow);
            }
            dt.CaseSensitive = true;
            return dt;
        }

        public static DataTable EE_GetDealClass()
        {

            // Builds the deal-class list with a code for each label; the codes are not the list
            // positions.
            DataTable dt = new EE_DT().DTList();
            string[] DealClass = new string[10] { "全部", "點選成交", "報價驅動", "委託驅動", "成交申報(中介交易)", "成交申報(非中介交易)", "成交申報(經紀商錯帳)", "成交申報(與其他推薦券商議價)", "成交申報(與即將加入自營商議價)", "成交申報(其他經本中心核准事由)" };

            for (int i = 0; i < DealClass.Length; i++)
            {
                DataRow NewRow = dt.NewRow();
                NewRow["Name"] = DealClass[i];

                // Positions 0, 1 and 2 start as "?", "1", "2", and later positions start as
                // position+1. The remap below then changes one value per row, giving the codes in
                // order ?, 1, 4, 5, 6, 2, 7, 8, 9, Z; "3" never occurs.
                NewRow["Value"] = (i == 0) ? "?" : ((i > 2) ? ((i + 1).ToString()) : i.ToString());
                if (NewRow["Value"].ToString() == "2")
                {
                    NewRow["Value"] = "4";
                }
                else if (NewRow["Value"].ToString() == "4")
                {
                    NewRow["Value"] = "5";
                }
                else if (NewRow["Value"].ToString() == "5")
                {
                    NewRow["Value"] = "6";
                }
                else if (NewRow["Value"].ToString() == "6")
                {
                    NewRow["Value"] = "2";
                }
                else if (NewRow["Value"].ToString() == "10")
                {
                    NewRow["Value"] = "Z";
                }

                NewRow["Value"].ToString();

                dt.Rows.Add(NewRow);
            }
            return dt;
        }

        
        public static DataTable EE_GetDealClass_NetStatus()
        {

            DataTable dt = new EE_DT().DTList();
            string[] DealClass = new string[3] { "全部", "點選系統", "系統外議價" };

            for (int i = 0; i < DealClass.Length; i++)
            {
                DataRow NewRow = dt.NewRow();
                NewRow["Name"] = DealClass[i];

                // There are only three labels, so the i > 2 branch is never taken and the values
                // are "?", "1" and "2".
                NewRow["Value"] = (i == 0) ? "?" : ((i > 2) ? ((i + 1).ToString()) : i.ToString());
            

                dt.Rows.Add(NewRow);
            }
            return dt;
        }

        /// <summary>
        /// 查詢DataTable內是否符合條件資訊
        /// </summary>
        /// <param name="dt">塞入要查詢的dataTable</param>
        /// <param name="RowsColumnsName">dataTable之欄位名稱</param>
        /// <param name="Condition">需要找尋的條件</param>
        /// <returns>回傳查詢之後的DataTable</returns>
        public static DataTable EE_GetSelectDT(DataTable odt, string RowsColumnsName, string Condition)
        {
            // Clone gives an empty copy of the schema, and matching rows are imported in their
            // original order.
            DataTable dt = odt.Clone();
            DataRowCollection Drc = odt.Rows;
            foreach (DataRow Tran in Drc)
            {
                // The match compares text exactly and case-sensitively; a DBNull cell is compared
                // as the empty string.
                if (Tran[RowsColumnsName].ToString() == Condition)
                {
                    dt.ImportRow(Tran);
                }
            }

            return dt;
        }

        /// <summary>
        /// 取得檔案內容
        /// </summary>
        /// <param name="FolderName">資料夾名稱</param>
        /// <param name="FileName">檔案名稱</param>
        /// <returns>回傳指定檔案之各行資料</returns>
        public static IEnumerable<string> EE_GetFileTOString(string FolderName, string FileName)
        {

            try
            {
                // File.ReadLines reads lazily, so this catch covers only errors raised while the
                // path is resolved and the file is opened. Errors during reading appear later, at
                // the caller's foreach.
                string Path = EE_GetPath(FolderName, FileName);
                IEnumerable<String> List = File.ReadLines(Path, Encoding.Default);
                return List;
            }
            catch
            {
                // Returns null after showing the error; EE_GetUsersdat checks for it, while
                // several callers iterate the result directly.
                EE_MessageBoxShow(FolderName+"\\"+FileName + " 檔案讀取錯誤!!", false, "E");
                return null;
            }
        }

        public static IEnumerable<string> EE_GetFileTOString(string path)
        {

            try
            {
                string Path = path;
                // Same as the folder overload, but the path is used exactly as given and no folder
                // is created.
                IEnumerable<String> List = File.ReadLines(Path, Encoding.Default);
                return List;
            }
            catch
            {
                EE_MessageBoxShow(path + " 檔案讀取錯誤!!", false, "E");
                return null;
            }
        }

        public static IEnumerable<string> EE_GetFileTOString_utf8(string FolderName, string FileName)
        {

            try
            {
                string Path = EE_GetPath(FolderName, FileName);
                // Reads as UTF-8, unlike the other overloads, which use the system's default ANSI
                // code page.
                IEnumerable<String> List = File.ReadLines(Path, Encoding.UTF8 );
                return List;
            }
            catch
            {
                EE_MessageBoxShow(FolderName + "\\" + FileName + " 檔案讀取錯誤!!", false, "E");
                return null;
            }
        }

        /// <summary>
        /// 右邊加空白鍵
        /// </summary>
        /// <param name="number">總長度</param>
        /// <param name="cr">補足內容</param>
        /// <param name="SV">要補足的字串</param>
        /// <returns>已經補足後的字串</returns>
        public static string EE_RightStringToSend(int number, char cr, string SV)
        {
            // Pads or cuts SV to a width measured in bytes of the default code page, which is what
            // fixed-width send fields need. Null or empty SV gives number copies of cr.
            if (string.IsNullOrEmpty(SV)) return "".PadRight(number, cr);

            // A double-byte character counts as two, so with number 8 and cr ' ', "AB" gains six
            // spaces, while a string of two double-byte characters gains four.
            int Sourcenum = Encoding.Default.GetByteCount(SV);
            if (number > Sourcenum)
                return SV + string.Empty.PadRight(number - Encoding.Default.GetByteCount(SV), cr);


            byte[] byteArray = Encoding.Default.GetBytes(SV);

            // A string longer than number is cut to its first number bytes. If the cut falls
            // inside a double-byte character, the decoder's fallback output stands in for that
            // half.
            return Encoding.Default.GetString(byteArray, 0, number);

        }

        /// <summary>
        /// 左邊加鍵
        /// </summary>
        /// <param name="number">總長度</param>
        /// <param name="cr">補足內容</param>
        /// <param name="SV">要補足的字串</param>
        /// <returns>已經補足後的字串</returns>
        public static string EE_LeftStringToSend(int number, char cr, string SV)
        {
            // The left-padding counterpart of EE_RightStringToSend: with number 6 and cr '0', "42"
            // becomes "000042".
            if (string.IsNullOrEmpty(SV)) return "".PadLeft(number, cr);

            int Sourcenum = Encoding.Default.GetByteCount(SV);
            if (number > Sourcenum)
                return string.Empty.PadLeft(number - Encoding.Default.GetByteCount(SV), cr) + SV;


            byte[] byteArray = Encoding.Default.GetBytes(SV);

            // Cutting keeps the rightmost number bytes: with number 4, "123456" (6 bytes) starts
            // at byte 2 and gives "3456".
            return Encoding.Default.GetString(byteArray, Sourcenum - number, number);
        }

        /// <summary>
        /// 檔案轉成Market.ini格式
        /// </summary>
        /// <param name="dt">要轉檔案的DataTable</param>
        /// <param name="outputFilePath">檔名</param>
        public static void EE_FileWriteOTCini(DataTable dt, string outputFilePath)
        {

            // Overwrites the file (append is false) and writes it in code page 950.
            using (var sw = new StreamWriter(outputFilePath, false, Encoding.GetEncoding(950)))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A row with an empty second column is written as a bare key without '=', so
                    // section headers or comments can pass through unchanged.
                    if(!string.IsNullOrEmpty( dr[1].ToString()))
                    sw.WriteLine(dr[0].ToString() + "=" + dr[1].ToString());
                    else
                    sw.WriteLine(dr[0].ToString());
                }
                sw.Close();
            }
        }

        /// <summary>
        /// 寫入LOG檔
        /// </summary>
        /// <param name="logs"></param>
        public static void EE_WriteLog(string logs)
        {
            try
            {
                // The timestamp has millisecond precision; the daily file name comes from the
                // current date.
                DateTime nowtime = DateTime.Now;
                string time = nowtime.ToString("HH:mm:ss:fff");
                string Name = nowtime.ToString("yyyy-MM-dd");
                string FilePath = EE_GetPath("log");

                // While any form is open and the main form is known, the text goes to the main
                // form's message thread through EE_AddMsg and nothing is written here. Only before
                // startup or after shutdown does this method write the file itself.
                if (Application.OpenForms.Count > 0 && Application.OpenForms[0] != null && EE_TmpFile.EE_MainFormName != null)
                {
                    EE_TmpFile.EE_MainFormName.Thread_SMsg_WLog_MsgForm.EE_AddMsg(logs, string.Empty);
                    return;
                }

                else if (!string.IsNullOrEmpty(logs))
                {
                    // Writing to the file is skipped when logs is null or empty.
                    string LogPath = FilePath + "\\" + Name + ".log";
                    // FileMode.Append creates the daily file if it is missing, and
                    // FileShare.ReadWrite lets other handles read and write the same file while it
                    // is open.
                    using (var fs = new FileStream(LogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (var sw = new StreamWriter(fs, Encoding.GetEncoding(950)))
                    {
                        lock (LockFile)
                        {
                            sw.WriteLine(time + "\t" + logs);
                        }
                    }


                }

            }
            catch (Exception e)
            {
                // Failures are shown to the user instead of thrown; the three-argument box does
                // not log, so this does not loop back into EE_WriteLog.
                EE_MessageBoxShow(e.ToString(), false, "E");
            }
        }
        /// <summary>
        /// 寫入LOG檔
        /// </summary>
        /// <param name="logs"></param>
        public static void EE_WriteLog(string logs, string FileName)
        {
            try
            {
                DateTime nowtime = DateTime.Now;
                string time = nowtime.ToString("HH:mm:ss:fff");
                string Name = nowtime.ToString("yyyy-MM-dd");
                string FilePath = EE_GetPath("log");
                // The file name is the date followed directly by FileName with no separator, e.g.
                // "<date>Trade.log", and logs is written without a time prefix.
                string LogPath = FilePath + "\\" + Name + FileName + ".log";
                lock (LockFile)
                {
                    // Opening, writing and closing all happen under the lock, so writers in this
                    // process take turns on the file.
                    StreamWriter sw = new StreamWriter(LogPath, true, Encoding.GetEncoding(950));
                    sw.WriteLine(logs);
                    sw.Close();
                }

            }
            catch (Exception e)
            {
                EE_MessageBoxShow(e.ToString(), false, "E");
            }
        }
        /// <summary>
        /// 寫入檔案之LOG檔
        /// </summary>
        /// <param name="logs"></param>
        public static void EE_WriteFileLog(string logs)
        {
            DateTime nowtime = DateTime.Now;
            string time = nowtime.ToString("HH:mm:ss");
            string Name = nowtime.ToString("yyyy-MM-dd");
            string FilePath = EE_GetPath("log");
            // Unlike EE_WriteLog there is no lock and no catch, so IO errors reach the caller.
            // Each entry begins with a line break, so a new file starts with an empty line.
            File.AppendAllText(FilePath + "\\" + Name + "_File.log", "\r\n" + time + "：" + logs);
        }
        /// <summary>
        /// QuoteAlarm2.log
        /// 檔案轉成QuoteAlarm2.log格式
        /// </summary>
        /// <param name="dt">要轉檔案的DataTable</param>
        /// <param name="outputFilePath">檔名</param>
        public static void EE_FileWritQuoteAlarm2log(DataTable dt, string outputFilePath)
        {

            using (var sw = new StreamWriter(outputFilePath, false, Encoding.GetEncoding(950)))
            {
                foreach (DataRow dr in dt.Rows)
                {

                    // YN1 has to be non-empty, because Substring(0, 1) throws on an empty string.
                    // Each line reads "StockID=<first letter of YN1>StockID,StockName", e.g.
                    // "123456=Y123456,Name".
                    String YN1 = dr["YN1"].ToString().Substring(0, 1);
                    sw.WriteLine(dr["StockID"].ToString() + "=" + YN1 + dr["StockID"].ToString() + "," + dr["StockName"].ToString());

                }
                sw.Close();

            }

        }
        /// <summary>
        /// 控制Column是否顯示
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="columnName"></param>
        /// <param name="bl"></param>
        public static void EE_DataGridViewVisible(DataGridView dataGridView1, string columnName, bool bl)
        {
            // An unknown column name is ignored silently instead of throwing.
            if (dataGridView1.Columns.Contains(columnName) && dataGridView1.ColumnCount > 0)
            {
                dataGridView1.Columns[columnName].Visible = bl;
            }
        }
        /// <summary>
        /// DataGridView設定
        /// </summary>
        /// <param name="DGV">DataGridView</param>
        public static void EE_SetDataGridViewBase(DataGridView DGV)
        {
            // Applies the shared grid look: no row headers, fixed column widths and row heights,
            // white background, flat single-border headers of fixed height.
            DGV.RowHeadersVisible = false;
            DGV.AllowUserToResizeColumns = false;
            DGV.AllowUserToResizeRows = false;
            DGV.BackgroundColor = Color.White;
            DGV.EnableHeadersVisualStyles = false;
            DGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DGV.RowHeadersVisible = false;
        }

        /// <summary>
        /// 千分位轉換
        /// </summary>
        /// <param name="Number">要轉換的數值</param>
        /// <returns>轉換過後的數值</returns>
        public static string EE_Thousands_Format(string Number, string Format)
        {
            int num = 0;
            double num1 = 0;
            decimal num2 = new decimal(0);
            string Check = "0";

            // decimal.TryParse accepts plain integer and decimal text, so it handles nearly all
            // input; the double branch catches forms such as exponent notation that decimal
            // parsing rejects. With "1234.5" and "N4" the result is "1,234.5000".
            if (decimal.TryParse(Number, out num2))
            {
                Check = (num2 == 0) ? "0" : Convert.ToDecimal(Number).ToString(Format);
            }
            else if ((int.TryParse(Number, out num)))
            {
                // Zero gives "0" in every branch whatever the format, and text that no parser
                // accepts also gives "0".
                Check = (num == 0) ? "0" : Convert.ToInt32(Number).ToString(Format);
            }
            else if (double.TryParse(Number, out num1))
            {
                // "1E3" with "N4" reaches this branch and gives "1,000.0000".
                Check = (num1 == 0) ? "0" : Convert.ToDouble(Number).ToString(Format);
            }
            return Check;
        }


        /// <summary>
        /// 千分位轉換
        /// </summary>
        /// <param name="Number">要轉換的數值</param>
        /// <returns>轉換過後的數值</returns>
        public static string EE_Thousands_Format_market(string Number, string Format)
        {
            int num = 0;
            double num1 = 0;
            decimal num2 = new decimal(0);
            string Check = "0";

            // The text passes through String.Format unchanged and then loses its leading zeros:
            // "0000012.50" gives "12.50" and "0000000.50" gives ".50". Zero and unparseable text
            // give "0".
            if (decimal.TryParse(Number, out num2))
            {
                Check = (num2 == 0) ? "0" : String.Format("{0:N2}", Number).TrimStart(new char[] { '0' });


            }
            // This is a separate if, not an else-if, so integer text is handled a second time here
            // with the same result.
            if ((int.TryParse(Number, out num)))
            {
                Check = (num == 0) ? "0" : String.Format("{0:N2}", Number).TrimStart(new char[] { '0' });

            }
            else if (double.TryParse(Number, out num1))
            {
                Check = (num1 == 0) ? "0" : String.Format("{0:N2}", Number).TrimStart(new char[] { '0' });

            }
            return Check;
        }

        /// <summary>
        /// 格式化decimal   
        /// </summary>
        /// <param name="SDP">要轉換的數字</param>
        /// <returns>轉換過後的數值</returns>
        public static string EE_StingDecimalPoint(string SDP)
        {

            // Formats with four decimals and group separators, e.g. "1234.5" gives "1,234.5000".
            return EE_Thousands_Format(SDP, "N4");
        }

        /// <summary>
        /// 正負號放數字前面
        /// </summary>
        /// <param name="SDP">要轉換的數字</param>
        /// <returns>轉換過後的數值</returns>
        public static string EE_First_Present_String(string s)
        {
            // s is expected to begin with a sign or padding character. "+12.5" gives "+12.5000",
            // "0012.5" gives "12.5000", and "0" or unparseable text gives "".
            string msg = EE_StingDecimalPoint(s);

            // A formatted value that doesn't start with '-' gets the first character of the raw
            // input in front, so a leading '+' reaches the output.
            if (msg != "0" && msg.Substring(0, 1) != "-")
            {
                msg = s.Substring(0, 1) + msg;
            }

            // Removes leading zeros, including a '0' that the line above just put in front; "0"
            // becomes the empty string here.
            msg = msg.TrimStart(new char[] { '0' });

            if (msg != String.Empty)
            {
                // After trimming, "0.5" has become ".5000"; these branches put back a single zero
                // before the point, giving "0.5000".
                if (msg.Substring(0, 2) == "-.")
                {
                    int min = msg.Length;
                    msg = msg.Substring(0, 1) + "0" + msg.Substring(1, min - 1);
                }
                else if (msg.Substring(0, 1) == ".")
                {
                    msg = "0" + msg;
                }
            }

            return msg;
        }
        /// <summary>
        /// 轉換日期
        /// </summary>
        /// <param name="date">日期</param>
        /// <param name="formate">格式</param>
        /// <returns>轉換過後的日期</returns>
        public static string EE_DateFormat(string date, string formate)
        {
            int Check = 0;
            string Data = "";

            // Turns a seven-digit date text into a separated form: with "/" the digits "1234567"
            // become "123/45/67". Zero or non-numeric text gives "", and a numeric text shorter
            // than six characters makes Insert throw.
            if (int.TryParse(date, out Check))
            {
                Check = Convert.ToInt32(date);
                Data = (Check == 0) ? "" : date.Insert(3, formate).Insert(6, formate);
            }
            return Data;
        }

        /// <summary>
        /// 字串轉long
        /// </summary>
        /// <param name="N1">要轉換的字串</param>
        /// <returns>轉換後的數值</returns>
        public static long EE_StringToLong(string N1)
        {
            // Removes group commas first, so "1,234" gives 1234 and null or empty gives 0; any
            // other non-numeric text makes Convert throw FormatException.
            N1 = (string.IsNullOrEmpty(N1)) ? "0" : N1.Replace(",", "");
            return Convert.ToInt64(N1);
        }

        /// <summary>
        /// 字串轉換成decimal
        /// </summary>
        /// <param name="str">要轉換的字串</param>
        /// <returns>decimal</returns>
        public static decimal EE_ConvertDecimal(string str)
        {
            decimal num = new decimal(0);
            // Returns 0 when parsing fails, so bad input cannot be told apart from a real zero;
            // the int and long versions below follow the same rule.
            if (decimal.TryParse(str, out num))
            {
                num = Convert.ToDecimal(str);
            }
            return num;
        }

        /// <summary>
        /// 字串轉換成Int
        /// </summary>
        /// <param name="str">要轉換的字串</param>
        /// <returns>int</returns>
        public static int EE_ConvertInt(string str)
        {
            int num = 0;
            if (int.TryParse(str, out num))
            {
                num = Convert.ToInt32(str);
            }
            return num;
        }

        /// <summary>
        /// 字串轉換成long
        /// </summary>
        /// <param name="str">要轉換的字串</param>
        /// <returns>long</returns>
        public static long EE_Convertlong(string str)
        {
            long num = 0;
            if (long.TryParse(str, out num))
            {
                num = Convert.ToInt64(str);
            }
            return num;
        }

        /// <summary>
        /// 換算最佳檔。取小數點後指定位數,無條件進位。
        /// </summary>
        /// <param name="money"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static decimal EE_Ceiling(decimal money, int digit)
        {
            // Rounds up to digit decimal places, toward positive infinity. With digit 2, 1.231
            // becomes 1.24 and -1.239 becomes -1.23; a negative digit falls back to a whole-number
            // ceiling.
            if (digit < 0)
            {
                return Math.Ceiling(money);
            }

            // Math.Pow works in double; Convert.ToDecimal gives the exact power of ten for the
            // small digit counts used here.
            decimal power = Convert.ToDecimal(Math.Pow(10, digit));
            decimal temp = money * power;
            temp = Math.Ceiling(temp);
            // Dividing by the same power moves the point back: 124 / 100 gives 1.24.
            return (temp / power);
        }

        /// <summary>
        /// 換算最佳檔。取小數點後指定位數,無條件捨去。
        /// </summary>
        /// <param name="money"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static decimal EE_Floor(decimal money, int digit)
        {
            if (digit < 0)
            {
                return Math.Floor(money);
            }
            // With a non-negative digit the result is cut toward zero, not toward negative
            // infinity: with digit 2, 1.239 gives 1.23 and -1.239 gives -1.23. The negative-digit
            // path above uses Math.Floor, which gives -2 for -1.5.
            decimal power = Convert.ToDecimal(Math.Pow(10, digit));
            decimal plusminus = money >= 0 ? 1 : -1;
            // Multiplying by the sign makes the floored value non-negative, and the sign goes back
            // on afterward, which is what turns the floor into a cut toward zero.
            return (plusminus * Math.Floor(plusminus * money * power) / power);
        }

        /// <summary>
        /// 錯誤代碼對照表
        /// </summary>
        /// <returns>代碼對照</returns>
        public static Dictionary<String, String> EE_CodeName()
        {
            // Returns a new dictionary on each call; EE_GetErrorString swaps each letter code in a
            // message code for the two-digit code listed here.
            Dictionary<String, String> DictionaryCode = new Dictionary<String, String>() {
               { "C","05" },
               { "F","01" },
               { "L","02" },
               { "O","03" },
               { "P","08" },
               { "T","04" },
               { "TD","07" },
               { "Y","10" }
            };
            return DictionaryCode;
        }

        ///<summary>
        /// 將正規表示式符合的資料，全部做取代，只留下指定的標籤值。
        /// </summary>
        /// <param name="FixData">FIX 訊息字串</param>
        /// <param name="Tag">放入 TAG</param>
        /// <returns>回傳TAG之值</returns>
        public static string EE_TagValue(string FixData, string Tag)
        {
            string SOH = "\u0001";

            char startspace = Convert.ToChar(1);
            StringBuilder sb = new StringBuilder();
            // The tag must sit between two SOH characters, so tag "5" does not match inside "35=",
            // and a field at the very start of the message with no SOH before it is not matched.
            // Tag is placed into the pattern without escaping.
            MatchCollection matches = Regex.Matches(FixData, SOH + string.Format(@"{0}=([^" + SOH + @"]*)", Tag) + SOH);
            foreach (Match match in matches)
            {
                // Each match consumes its closing SOH, so two identical tags directly next to each
                // other yield only the first. The values of all matches are joined with no
                // separator.
                sb.Append(match.Value.Trim(startspace).Replace(string.Format(@"{0}=", Tag), ""));
            }
            return sb.ToString();
        }

        /// <summary>
        /// SubStr 不論中英文字節數，當綁定到 C# 即 substring
        /// </summary>       
        /// <param name="a_srcStr">要取位的字串</param>
        /// <param name="a_startIndex">字串起始值</param>
        /// <param name="a_cnt">要取的長度</param>
        /// <returns>回傳string字串</returns>
        public static string EE_SubStr(string a_SrcStr, int a_StartIndex, int a_Cnt)
        {
            // Big5 with an exception encoder fallback makes GetBytes throw for characters Big5
            // cannot represent. The empty replacement decoder fallback drops the half of a
            // double-byte character that a cut splits.
            Encoding eTWBig5 = Encoding.GetEncoding("big5",
                                                    new EncoderExceptionFallback(),
                                                    new DecoderReplacementFallback(""));
            byte[] bSource = eTWBig5.GetBytes(a_SrcStr);

            // A zero or negative count gives "", as does a start at or past the end of the bytes.
            if (a_Cnt <= 0)
            {
                return "";
            }
            if (a_StartIndex + 1 > bSource.Length)
            {
                return "";
            }

            // The count is clipped to the bytes that remain: "ABCDE" with start 1 and count 10
            // gives "BCDE".
            if (a_StartIndex + a_Cnt > bSource.Length)
            {
                a_Cnt = bSource.Length - a_StartIndex;
            }

            return eTWBig5.GetString(bSource, a_StartIndex, a_Cnt);
        }

        /// <summary>
        /// 存檔路徑
        /// </summary>
        /// <param name="filename">要存檔的名稱</param>
        /// <param name="filter">副檔名</param>
        /// <returns></returns>
        public static string EE_SvaeFileDialog(string filename, string filter)
        {
            // The dialog's result is not checked, so callers get FileName whether the user saves
            // or cancels; after a cancel it is the name that was passed in.
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = filter;
            savefile.FileName = filename;
            savefile.ShowDialog();
            string Path = savefile.FileName.ToString();
            return Path;
        }

        /// <summary>
        /// 檔案轉成VLLog.ini格式
        /// </summary>
        /// <param name="dt">要轉檔案的DataTable</param>
        /// <param name="outputFilePath">檔名</param>
        public static void EE_Write(DataTable dt, string outputFilePath)
        {
            try
            {
                // The widest text per column, header name included, is used only to size the
                // filler for null cells. Non-null values are written as they are, with no padding
                // and no separator.
                int[] maxLengths = new int[dt.Columns.Count];
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The header name sets the minimum width: a column "Key" with values "A" and
                    // "LongValue" gets width 9, so a null in it becomes 11 spaces.
                    maxLengths[i] = dt.Columns[i].ColumnName.Length;

                    foreach (DataRow row in dt.Rows)
                    {
                        if (row.IsNull(i)) continue;
                        int length = row[i].ToString().Length;
                        if (length > maxLengths[i])
                        {
                            maxLengths[i] = length;
                        }
                    }
                }

                using (var sw = new StreamWriter(outputFilePath, false, Encoding.GetEncoding(950)))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (!row.IsNull(i))
                            {
                                sw.Write(row[i].ToString());
                            }
                            else
                            {
                                // A null cell becomes spaces two wider than the widest text in its
                                // column.
                                sw.Write(new string(' ', maxLengths[i] + 2));
                            }
                        }
                        //end of string, write line.
                        sw.WriteLine();
                    }

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                EE_ErrorMessage("EE_CF", ex);
            }

        }

        /// <summary>
        /// 檔案轉成MarketSelectStockID.ini格式
        /// </summary>
        /// <param name="dt">要轉檔案的DataTable</param>
        /// <param name="outputFilePath">檔名</param>
        public static void EE_Write_2(DataTable dt, string outputFilePath)
        {

            // Writes each row's cells back to back with no separator; a DBNull cell contributes an
            // empty string.
            using (var sw = new StreamWriter(outputFilePath, false, Encoding.GetEncoding(950)))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        sw.Write(dr[i].ToString());
                    }
                    sw.WriteLine();
                }
                sw.Close();
            }

        }

        /// <summary>
        /// VLLog.ini
        /// 檔案轉成VLLog.ini格式
        /// </summary>
        /// <param name="dt">要轉檔案的DataTable</param>
        /// <param name="outputFilePath">檔名</param>
        public static void EE_Write_3(DataTable dt, string outputFilePath)
        {
            try
            {
                // Same layout as EE_Write, with two differences: a cell holding exactly
                // "MarketSelectStockID" gets '=' after it, and null cells are filled with '='
                // characters instead of spaces.
                int[] maxLengths = new int[dt.Columns.Count];
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    maxLengths[i] = dt.Columns[i].ColumnName.Length;

                    foreach (DataRow row in dt.Rows)
                    {
                        if (row.IsNull(i)) continue;
                        int length = row[i].ToString().Length;
                        if (length > maxLengths[i])
                        {
                            maxLengths[i] = length;
                        }
                    }
                }

                using (var sw = new StreamWriter(outputFilePath, false, Encoding.GetEncoding(950)))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            if (!row.IsNull(i))
                            {
                                string msg = row[i].ToString();
                                // Writing the key with its '=' and then the next cell gives the
                                // ini line "MarketSelectStockID=123456".
                                if (msg == "MarketSelectStockID")
                                {
                                    sw.Write(row[i].ToString() + "=");
                                }
                                else
                                {
                                    sw.Write(row[i].ToString());
                                }
                            }
                            else
                            {
                                // The filler for a null cell is '=' repeated to the column width
                                // plus two.
                                sw.Write(new string('=', maxLengths[i] + 2));
                            }
                        }
                        //end of string, write line.
                        sw.WriteLine();
                    }

                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                EE_ErrorMessage("EE_CommonFunction", ex);
            }
        }

        /// <summary>
        /// 取得EE_Config 內容
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static string EE_getConfig(string arg)
        {

            List<String> resultData = new List<String>();
            // The empty folder name puts EE_config.cfg in the parent of the startup folder.
            // File.ReadAllLines throws if the file is missing, and that exception reaches the
            // caller.
            string strFilePath = EE_GetPath("", "EE_config.cfg");

            if (string.IsNullOrEmpty(strFilePath))
            {
                return string.Empty;
            }

            resultData.Clear();

            // Reads the whole file on every call; nothing is cached between lookups.
            foreach (String line in File.ReadAllLines(strFilePath, Encoding.Default))
            {
                resultData.Add(line);
            }

            if (string.IsNullOrWhiteSpace(arg))
                return "";

            string tmpVal = "";
            for (int i = 0; i < resultData.Count; i++)
            {
                // Lines starting with '#' are skipped. A key matches when the line begins with
                // arg, ignoring case, followed by optional spaces and '='. "Portal=1" does not
                // match arg "Port". arg is used as a regex fragment without escaping.
                if (!(Regex.IsMatch(resultData[i], @"^#")) && Regex.IsMatch(resultData[i], @"^" + arg + @"[\s]*=", RegexOptions.IgnoreCase))
                {
                    // The last matching line wins, and the value is the text between the first and
                    // second '=' with its spaces kept. For lines "Port = 9000" and "port=9100",
                    // arg "PORT" gives "9100".
                    tmpVal = resultData[i].Split('=')[1];
                }
            }

            return tmpVal;
        }

        /// <summary>
        /// 取得權限
        /// </summary>
        /// <param name="authority">使用者權限</param>
        /// <returns></returns>
        public static int[] EE_GetAuthority(int authority)
        {
            // Splits authority into its single bit values, from 1024 down to 1, by subtracting
            // greedily; ans[i] holds list[i] when that bit is set and 0 otherwise. 770 gives 512,
            // 256 and 2 in their positions.
            int[] ans = new int[11];
            int[] list = new int[11]{
                                    1024,
                                    512,
                                    256,
                                    128,
                                    64,
                                    32,
                                    16,
                                    8,
                                    4,
                                    2,
                                    1};


            // Each value is subtracted at most once, so only 0 to 2047 split exactly; 3000 sets
            // all eleven entries. A negative authority gives all zeros.
            for (int i = 0; i < list.Length; i++)
            {
                if (authority >= list[i])
                {
                    authority -= list[i];
                    ans[i] = list[i];
                }

            }
            return ans;
        }

        /// <summary>
        /// 執行緒訂閱
        /// </summary>
        /// <param name="fm">FORM名稱</param>
        /// <param name="ac">執行緒</param>
        /// <param name="a1">執行緒要用有幾個參數</param>
        /// <param name="a2">執行緒要用有幾個參數</param>
        public static void EE_UIUnlock(Form fm, Action<string, string> ac, string a1, string a2)
        {

            // Posts ac with a1 and a2 to the form's UI thread without waiting for it. Called on
            // the UI thread itself, the method returns without running ac at all.
            if (fm.InvokeRequired)
            {
                fm.BeginInvoke(ac, a1, a2);
            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// 是否有該權限
        /// </summary>
        /// <param name="array">陣列</param>
        /// <param name="chkVal">參數</param>
        /// <returns>回傳判斷</returns>
        public static bool in_array(int[] array, int chkVal)
        {
            bool Check = false;
            // True when chkVal occurs at least once. Because EE_GetAuthority fills unset bits with
            // 0, searching for 0 is true whenever any of the eleven bits is missing.
            int Count = array.Count(x => x == chkVal);

            if (Count > 0)
            {
                Check = true;
            }
            return Check;
        }

        /// <summary>
        ///  是否有該權限
        /// </summary>
        /// <param name="array"></param>
        /// <param name="chkVal"></param>
        /// <returns>回傳判斷</returns>
        public static bool in_array(string[] array, string chkVal)
        {
            bool Check = false;
            int Count = array.Count(x => x == chkVal);

            if (Count > 0)
            {
                Check = true;
            }
            return Check;
        }

        /// <summary>
        /// 設定檔內容
        /// </summary>
        /// <param name="File">資料夾名稱</param>
        /// <returns>回傳dt檔名 日期</returns>
        public static DataTable EE_GetFileINI(string File)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("FileName", typeof(String)));
            dt.Columns.Add(new DataColumn("FileDate", typeof(String)));
            int addCount = 0;

            // Lists the user's saved .ini layouts from Users\<ID>, where ID comes from the first
            // row of UsersInfo, searching subfolders too.
            string Path = EE_GetPath("Users\\" + EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString());
            DirectoryInfo TheFolder = new DirectoryInfo(Path);
            // Each result row holds the name without ".ini" and its last write time as "yyyy/MM/dd
            // HH:mm:ss".
            FileInfo[] fileinfo = TheFolder.GetFiles("*.ini", SearchOption.AllDirectories);

            if (fileinfo.Length > 0)
            {
                for (int i = 0; i < fileinfo.Length; i++)
                {
                    // Replace removes every ".ini" in the name and is case-sensitive.
                    String FileName = fileinfo[i].Name.Replace(".ini", "");
                    if (FileName != "STOCKSEL" )
                    {
                        dt.Rows.Add(dt.NewRow());
                        // Rows are written at i - addCount, so each skipped STOCKSEL closes the
                        // gap. For files A, STOCKSEL, B: A goes to row 0, the skip raises addCount
                        // to 1, and B goes to row 1.
                        dt.Rows[i - addCount][0] = FileName;
                        dt.Rows[i - addCount][1] = fileinfo[i].LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else if (i != fileinfo.Length - 1)
                    {
                        // Nothing needs shifting when STOCKSEL is the last file, since no row
                        // follows it.
                        addCount++;
                    }
                }
            }
            return dt;

        }


        public static String EE_GetPeldalixIniValue(String SettingTag)
        {
            // If PELDALIX.ini cannot be read, the helper returns null and the foreach below
            // throws.
            IEnumerable<String> List = EE_GetFileTOString("SystemData", "PELDALIX.ini");
            string value = "";
            foreach (String Tran in List)
            {
                String[] Strarr = Tran.Split('=');
                // Keys are compared exactly, with no trimming and with case mattering. The first
                // match wins, and its value is the text up to the next '='. A missing key gives
                // "".
                if (Strarr[0] == SettingTag)
                {
                    value = Strarr.Length > 1 ? Strarr[1] : "";
                    break;
                }
            }   //foreach
            return value;
        }



        /// <summary>
        /// 檢查権限
        /// </summary>
        /// <param name="auths"></param>
        /// <param name="auth"></param>
        /// <returns></returns>
        public static bool EE_CheckAuth(int auths, int auth)
        {
            bool Chk = false;
            // True only when auth is one of the single bit values set in auths. With auths 66,
            // auth 64 or 2 gives true, but the combined 66 gives false because the array holds
            // single bits only.
            int[] Auths = EE_GetAuthority(auths);
            if (in_array(Auths, auth))
                Chk = true;
            return Chk;
        }

        /// <summary>
        ///讀取 Error.tbl
        /// </summary>
        /// <param name="MsgCode">出現後面說明</param>
        /// <param name="StatusCode">前面的代碼</param>
        /// <returns>回傳 MsgCode 轉換後代碼資訊</returns>
        public static string EE_GetErrorString(string MsgCode, string StatusCode)
        {
            string Code_New = "";
            string FindResult = "";
            // Uses the cached F001 table when it has rows; otherwise it reads Error.tbl again, and
            // that copy is not stored back into F001.
            DataTable dt = EE_TmpFile.F001;
            if (dt == null || dt.Rows.Count < 1)
            {
                dt = EE_Get001();
            }
            // Returned unchanged when the letter code is not in EE_CodeName, or when no
            // description matches and StatusCode is not "0001".
            string SearchCode = MsgCode + StatusCode;
            // MsgCode has to be at least three characters long, because Substring(1, 2) throws
            // otherwise. The code starts at index 1 and is "TD" when those two letters appear
            // there, otherwise the single letter.
            string ErrorCode = MsgCode.Substring(1, 2) == "TD" ? MsgCode.Substring(1, 2) : MsgCode.Substring(1, 1);


            Dictionary<String, string> DictionaryCode = EE_CodeName();
            if (DictionaryCode.TryGetValue(ErrorCode, out Code_New))
            {
                // Worked case: MsgCode "UT02" gives letter "T", which maps to "04". Replacing
                // every "T" gives "U0402", and removing "U" gives "0402", so the lookup key with
                // StatusCode "0001" is "04020001".
                FindResult = MsgCode.Replace(ErrorCode, DictionaryCode[ErrorCode]).Replace("U", "");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Error.tbl codes are the converted message code followed by the status code;
                    // the first matching row's description replaces the search text.
                    DataRow[] drFind = dt.Select("code ='" + FindResult + StatusCode + "'");
                    if (drFind.Length > 0)
                    {
                        SearchCode = drFind[0]["description"].ToString();
                    }
                    else if(StatusCode == "0001")
                    {
                        // When no description exists and StatusCode is "0001", the fixed no-data
                        // text is returned instead of the raw code.
                        SearchCode  = "查無資料";
                    }
                }
                // Text longer than 54 bytes in the default code page is also shown in an error
                // box, except for MsgCode "UT02"; it is returned either way.
                int bb = Encoding.Default.GetByteCount(SearchCode);
                if (bb > 54)
                {

                    if (MsgCode != "UT02")
                    {
                        EE_MessageBoxShow(SearchCode,false,"E");
                    }
                }

                return SearchCode;
            }




            return SearchCode;
        }

        /// <summary>
        /// 進位轉換（進位計算）
        /// </summary>
        /// <param name="strNum">要轉換的數字</param>
        /// <param name="intBase">要轉換的進位</param>
        /// <returns>10進位</returns>
        public static long EE_NBase2TenBase(string strNum, int intBase)
        {
            // Digits map to values by their position in strDigit: 0–9, then A–Z as 10–35, then a–z
            // as 36–61, so bases up to 62 work and case matters.
            string strDigit = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";        //取得比特轉換標準  
            // The value is built by recursion on the prefix: "1Z" in base 36 is 1 × 36 + 35 = 71.
            // A character outside the table counts as -1, an empty string throws, and a long
            // overflow wraps without a check.
            if (strNum.Length == 1)
                return strDigit.IndexOf(strNum);
            else
                return EE_NBase2TenBase(strNum.Substring(0, strNum.Length - 1), intBase) * intBase + strDigit.IndexOf(strNum.Substring(strNum.Length - 1));
        }

        /// <summary>
        /// 進位轉換（進位計算）
        /// </summary>
        /// <param name="lngNum">進位轉換數值</param>
        /// <param name="intBase">要轉換的進位</param>
        /// <returns>N進位</returns>
        public static string EE_TenBase2NBase(long lngNum, int intBase)
        {
            // The inverse of EE_NBase2TenBase: 71 in base 36 gives "1" from 71 / 36 and "Z" from
            // 71 % 36 = 35, so "1Z". lngNum must be non-negative and the base between 2 and 62.
            string strDigit = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";        //取得比特轉換標準  
            if (lngNum < intBase)
                return strDigit.Substring(Convert.ToInt32(lngNum), 1);
            else
                return EE_TenBase2NBase(lngNum / intBase, intBase) + strDigit.Substring(Convert.ToInt32(lngNum % intBase), 1);
        }

        /// <summary>
        /// 隱藏欄位
        /// </summary>
        /// <param name="dataGridView1"></param>
        /// <param name="columnName"></param>
        /// <param name="bl"></param>
        public static void EE_ExistColumnAndHind(DataGridView dataGridView1, string columnName, bool bl)
        {
            // Same behavior as EE_DataGridViewVisible: shows or hides the column when it exists
            // and does nothing otherwise.
            if (dataGridView1.Columns.Contains(columnName) && dataGridView1.ColumnCount > 0)
            {
                dataGridView1.Columns[columnName].Visible = bl;
            }
        }

        /// <summary>
        /// DataGridView 調色盤
        /// </summary>
        /// <param name="dataGridView1"></param>
        public static void EE_DataGridViewColorco(DataGridView dataGridView1)
        {
            // Sets the grid's cell font to size 10 and styles every header cell: background, white
            // text, centered, no wrapping.
            dataGridView1.DefaultCellStyle.Font = new Font("",10);

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                //欄位標頭置中
                dataGridView1.Columns[i].HeaderCell.Style.BackColor = Color.SkyBlue;
                dataGridView1.Columns[i].HeaderCell.Style.ForeColor = Color.White;
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.SkyBlue;
                dataGridView1.Columns[i].HeaderCell.Style.Font = new Font("", 10);
                // Header BackColor and ForeColor take effect only when header visual styles are
                // turned off; the grid-wide settings in this loop are simply reapplied for every
                // column.
                dataGridView1.EnableHeadersVisualStyles = false;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

            }


            // Hides the "No" sequence column only when the grid has one.
            if (dataGridView1.Columns.Count > 0 && dataGridView1.Columns.Contains(dataGridView1.Columns["No"]))
            {
                //序號不給看
                dataGridView1.Columns["No"].Visible = false;

            }

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.BackgroundColor = Color.White;
            dataGridView1.AllowUserToResizeColumns = false;//列寬不能調大或調小
            dataGridView1.AllowUserToResizeRows = false;//高度不能調大或調小
        }

        /// <summary>
        /// 新增傳輸中記錄
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="ticketNum">流水號</param>
        /// <param name="msgType">選取值</param>
        /// <param name="stockID">股票代號</param>
        /// <param name="fixValue">交易明細檔代碼值</param>
        /// <param name="sendTime"></param>
        /// <param name="status">訊息</param>
        public static void EE_AddTempSendRow(DataTable dt, String ticketNum, String msgType, String stockID, String fixValue, String sendTime, String status)
        {
            // dt must already have the six columns named below; a missing column makes the indexer
            // throw ArgumentException.
            DataRow dt2 = dt.NewRow();
            dt2["ticketNum"] = ticketNum;
            dt2["msgType"] = msgType;
            dt2["stockID"] = stockID;
            dt2["fixValue"] = fixValue;
            dt2["sendTime"] = sendTime;
            dt2["status"] = status;
            dt.Rows.Add(dt2);
        }

        /// <summary>
        /// 取得控管基準價
        /// </summary>
        /// <param name="FileName">DownLoad資料夾內檔名</param>
        public static void EE_SetDTcrtPrice(string FileName)
        {
            // Reloads the shared control-price table from a DownLoad file; EE_GetCtrlPrice and
            // EE_UpdateDTcrtPrice then read and change these rows.
            DataTable DT_ctrlPric = EE_TmpFile.DT_ctrlPric;
            // The table is cleared before reading, so if the read fails partway it holds only the
            // rows before the failing line.
            DT_ctrlPric.Clear();
            IEnumerable<string> List = EE_GetFileTOString("DownLoad", FileName);
            try
            {
                foreach (string row in List)
                {
                    DataRow newrow = DT_ctrlPric.NewRow();
                    // Character positions: Stock_ID 0–5, Price 6–15 and Time 16–21, so a line must
                    // have at least 22 characters.
                    newrow["Stock_ID"] = row.Substring(0, 6);
                    newrow["Price"] = row.Substring(6, 10);
                    newrow["Time"] = row.Substring(16, 6);
                    DT_ctrlPric.Rows.Add(newrow);
                }
            }
            catch
            {

                // A short line, and a null list from an unreadable file (which also shows the
                // helper's message box), both end here and come out as one generic read-error
                // exception.
                throw new Exception("控管基準價讀檔錯誤!!");
            }
        }

        /// <summary>
        /// 更新控管基準價
        /// </summary>
        public static void EE_UpdateDTcrtPrice(string StockIDs, string Prices, string sRecordCount)
        {
            // Applies packed updates: StockIDs holds six characters per record, Prices ten, and
            // sRecordCount the number of records. A count that is not a number counts as 0, and
            // nothing changes.
            DataTable DT_ctrlPric = EE_TmpFile.DT_ctrlPric;
            if (DT_ctrlPric == null)
                return;
            int recordCount = 0;
            if (int.TryParse(sRecordCount, out recordCount))
            {
                recordCount = Convert.ToInt32(sRecordCount);
            }
            if (recordCount > 0)
            {
                for (int i = 0; i < recordCount; i++)
                {

                    // Record i sits at i × 6 in StockIDs and at i × 10 in Prices. With count 2 and
                    // StockIDs "111111222222", the second ID is "222222" and its price is Prices
                    // characters 10–19. Strings shorter than count times width throw.
                    string StockID = StockIDs.Substring(i * 6, 6);

                    // DefaultIfEmpty followed by FirstOrDefault gives null when the ID is absent,
                    // so only stocks already in the table are updated and unknown IDs are skipped.
                    var DTFiletr = DT_ctrlPric.AsEnumerable().Where(r => r.Field<string>("Stock_ID") == StockID).DefaultIfEmpty().FirstOrDefault();

                    if (DTFiletr != null)
                    {

                        DTFiletr["Price"] = Prices.Substring(i * 10, 10);

                    }

                }
            }
        }

        /// <summary>
        /// 類市價委託揭示F036
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_GetDT036()
        {

            // Builds the market display rows from DownLoad\036, whose records are exactly 176
            // characters, with prices and volumes passed through EE_Thousands_Format_market.
            DataTable dt = new EE_DT().DTMarket();
            try
            {
                IEnumerable<String> List = EE_GetFileTOString("DownLoad", "036");

                foreach (String Tran in List)
                {
                    // The first record with the wrong length is logged and stops the reading; rows
                    // read before it stay in the result.
                    if (Tran.Length != 176)
                    {
                        EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), " error" + EE_GetPath("DownLoad", "036") + " 長度不正確", string.Empty);
                        break;
                    }
                    DataRow NewRows = dt.NewRow();
                    NewRows["Select"] = "";
                    NewRows["Stock_ID"] = Tran.Substring(0, 6);

                    // Fills name, currency, kinds and listing fields from F017 before the gold
                    // test below, which depends on the CommodityKind set there.
                    EE_GetStockName(NewRows, NewRows["Stock_ID"].ToString());

                    // Fields sit at fixed character positions: prices are ten characters, volumes
                    // five or six with three-character sub-fields. Characters 56–75 are not read.
                    NewRows["Y_Ave_Price"] = EE_Thousands_Format_market(Tran.Substring(6, 10), "N");
                    NewRows["High_Price"] = EE_Thousands_Format_market(Tran.Substring(16, 10), "N");
                    NewRows["Low_Price"] = EE_Thousands_Format_market(Tran.Substring(26, 10), "N");
                    NewRows["Ave_Price"] = EE_Thousands_Format_market(Tran.Substring(36, 10), "N");//成交均價(N10)
                    NewRows["Trade_Price"] = EE_Thousands_Format_market(Tran.Substring(46, 10), "N");
                    NewRows["Trade_Volume"] = EE_Thousands_Format_market(Tran.Substring(76, 6), "N0");
                    NewRows["Trade_Volume_1"] = EE_Thousands_Format_market(Tran.Substring(82, 3), "N0");
                    NewRows["Trade_Time"] = Tran.Substring(85, 6);
                    NewRows["MB_Price"] = EE_Thousands_Format_market(Tran.Substring(91, 10), "N");
                    NewRows["MB_Volume"] = EE_Thousands_Format_market(Tran.Substring(101, 5), "N0");
                    NewRows["MB_Volume_1"] = Tran.Substring(106, 3);
                    NewRows["MS_Price"] = EE_Thousands_Format_market(Tran.Substring(109, 10), "N");
                    NewRows["MS_Volume"] = EE_Thousands_Format_market(Tran.Substring(119, 5), "N0");
                    NewRows["MS_Volume_1"] = Tran.Substring(124, 3);
                    NewRows["OB_Price"] = EE_Thousands_Format_market(Tran.Substring(127, 10), "N");
                    NewRows["OB_Volume"] = EE_Thousands_Format_market(Tran.Substring(137, 5), "N0");
                    NewRows["OB_Volume_1"] = Tran.Substring(142, 3);
                    NewRows["OS_Price"] = EE_Thousands_Format_market(Tran.Substring(145, 10), "N");
                    NewRows["OS_Volume"] = EE_Thousands_Format_market(Tran.Substring(155, 5), "N0");
                    NewRows["OS_Volume_1"] = Tran.Substring(160, 3);
                    NewRows["Stop_Time"] = Tran.Substring(163, 6);
                    NewRows["Resume_Time"] = Tran.Substring(169, 6);
                    NewRows["OthersRemark"] = Tran.Substring(175, 1);
                    // A stock without a control price gets "", which the formatter turns into "0".
                    NewRows["Control_Price"] = EE_Thousands_Format_market(EE_GetCtrlPrice(NewRows["Stock_ID"].ToString()), "N");

                    // For gold (kind "03") each volume field spans its neighboring sub-field:
                    // Trade_Volume takes characters 76–84 instead of 76–81 plus 82–84, so the
                    // sub-field columns show "-".
                    if (NewRows["CommodityKind"].ToString() == "03")//黃金
                    {
                        NewRows["Trade_Volume"] = EE_Thousands_Format_market(Tran.Substring(76, 9), "N0");
                        NewRows["Trade_Volume_1"] = "-";

                        NewRows["MB_Volume"] = EE_Thousands_Format_market(Tran.Substring(101, 8), "N0");
                        NewRows["MB_Volume_1"] = "-";
                        NewRows["MS_Volume"] = EE_Thousands_Format_market(Tran.Substring(119, 8), "N0");
                        NewRows["MS_Volume_1"] = "-";
                        NewRows["OB_Volume"] = EE_Thousands_Format_market(Tran.Substring(137, 8), "N0");
                        NewRows["OB_Volume_1"] = "-";
                        NewRows["OS_Volume"] = EE_Thousands_Format_market(Tran.Substring(155, 8), "N0");
                        NewRows["OS_Volume_1"] = "-";

                    }
                    dt.Rows.Add(NewRows);
                }
            }
            catch (Exception ex)
            {
                EE_ErrorMessage("EE_CommonFunction", ex);
            }
            return dt;
        }

        /// <summary>
        /// 類市價委託揭示F036
        /// </summary>
        /// <param name="dt"></param>
        public static void EE_GetDT036(DataTable dt)
        {

            // Fills the caller's table in place, appending rows without clearing it. The same
            // 176-character records are read, but most fields are copied as raw text.
            DataTable NewDT = dt;
            try
            {
                IEnumerable<String> List = EE_GetFileTOString("DownLoad", "036");

                foreach (String Tran in List)
                {
                    if (Tran.Length != 176)
                    {
                        EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), " error" + EE_GetPath("DownLoad", "036") + " 長度不正確", string.Empty);
                        break;
                    }
                    DataRow NewRows = NewDT.NewRow();
                    NewRows["Select"] = "";
                    NewRows["Stock_ID"] = Tran.Substring(0, 6);

                    EE_GetStockName(NewRows, NewRows["Stock_ID"].ToString());

                    // Unlike the other overload, prices and volumes keep their leading zeros here;
                    // only the gold volumes below are formatted.
                    NewRows["Y_Ave_Price"] = Tran.Substring(6, 10);
                    NewRows["High_Price"] = Tran.Substring(16, 10);
                    NewRows["Low_Price"] = Tran.Substring(26, 10);
                    NewRows["Ave_Price"] = Tran.Substring(36, 10);//成交均價(N10)
                    NewRows["Trade_Price"] = Tran.Substring(46, 10);
                    NewRows["Trade_Volume"] = Tran.Substring(76, 6);
                    NewRows["Trade_Volume_1"] = Tran.Substring(82, 3);
                    NewRows["Trade_Time"] = Tran.Substring(85, 6);
                    NewRows["MB_Price"] = Tran.Substring(91, 10);
                    NewRows["MB_Volume"] = Tran.Substring(101, 5);
                    NewRows["MB_Volume_1"] = Tran.Substring(106, 3);
                    NewRows["MS_Price"] = Tran.Substring(109, 10);
                    NewRows["MS_Volume"] = Tran.Substring(119, 5);
                    NewRows["MS_Volume_1"] = Tran.Substring(124, 3);
                    NewRows["OB_Price"] = Tran.Substring(127, 10);
                    NewRows["OB_Volume"] = Tran.Substring(137, 5);
                    NewRows["OB_Volume_1"] = Tran.Substring(142, 3);
                    NewRows["OS_Price"] = Tran.Substring(145, 10);
                    NewRows["OS_Volume"] = Tran.Substring(155, 5);
                    NewRows["OS_Volume_1"] = Tran.Substring(160, 3);
                    NewRows["Stop_Time"] = Tran.Substring(163, 6);
                    // Stays "" when the stock has no control price, since this overload does not
                    // format the value.
                    NewRows["Control_Price"] = EE_GetCtrlPrice(NewRows["Stock_ID"].ToString());
                    NewRows["Resume_Time"] = Tran.Substring(169, 6);
                    NewRows["OthersRemark"] = Tran.Substring(175, 1);

                    // The gold test relies on CommodityKind from EE_GetStockName. For a stock
                    // missing from F017 that column is not assigned, so the test fails and the
                    // normal widths remain.
                    if (NewRows["CommodityKind"].ToString() == "03")//黃金
                    {
                        NewRows["Trade_Volume"] = EE_Thousands_Format_market(Tran.Substring(76, 9), "N0");
                        NewRows["Trade_Volume_1"] = "-";

                        NewRows["MB_Volume"] = EE_Thousands_Format_market(Tran.Substring(101, 8), "N0");
                        NewRows["MB_Volume_1"] = "-";
                        NewRows["MS_Volume"] = EE_Thousands_Format_market(Tran.Substring(119, 8), "N0");
                        NewRows["MS_Volume_1"] = "-";
                        NewRows["OB_Volume"] = EE_Thousands_Format_market(Tran.Substring(137, 8), "N0");
                        NewRows["OB_Volume_1"] = "-";
                        NewRows["OS_Volume"] = EE_Thousands_Format_market(Tran.Substring(155, 8), "N0");
                        NewRows["OS_Volume_1"] = "-";

                    }
                    // Any exception stops the reading, is logged, and leaves earlier rows in the
                    // caller's table.
                    NewDT.Rows.Add(NewRows);
                }
            }
            catch (Exception ex)
            {
                EE_ErrorMessage("EE_CommonFunction", ex);
            }
        }

        /// <summary>
        /// 取得股票之內容
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="StockID"></param>
        public static void EE_GetStockName(DataRow dr, string StockID)
        {
            // Fills the display columns of dr from the first F017 row with this stockID; dr must
            // have all the columns assigned below.
            DataTable dt = EE_TmpFile.F017;
            DataRow[] DR = dt.Select("stockID = '" + StockID + "'");

            if (DR.Length > 0)
            {
                dr["Stock_Name"] = DR[0]["stockCname"].ToString();
                // EE_GetDollar reads the DollarName file again for every row filled here.
                dr["Dollar"] = EE_GetDollar(DR[0]["dollar"].ToString());
                dr["StockKind"] = DR[0]["stockType"].ToString();
                // An all-zero or empty Listed_Day gives "". Otherwise slashes go after the fourth
                // and sixth characters, so "YYYYMMDD" becomes "YYYY/MM/DD".
                dr["Listed_Day"] = DR[0]["Listed_Day"].ToString().Replace("0", "") == "" ? "" : DR[0]["Listed_Day"].ToString().Insert(4, "/").Insert(7, "/");
                dr["Listed_Progress"] = EE_GetListedName(DR[0]["Listed_Progress"].ToString());
                dr["CommodityKind"] = DR[0]["stockkind"].ToString();

            }
            else
            {
                // CommodityKind is not reset here, so a reused row keeps its earlier kind.
                dr["Stock_Name"] = "";
                dr["Dollar"] = "";
                dr["StockKind"] = "";
                dr["Listed_Day"] = "";
                dr["Listed_Progress"] = "";
            }
        }

        /// <summary>
        /// 取得幣別名稱
        /// </summary>
        /// <param name="dollars">幣別</param>
        /// <returns>幣別(無符號) 與 DollarName 比對</returns>
        public static string EE_GetDollar(string dollars)
        {
            // Needs SystemData\DollarName to exist: without it the table is null and the Select
            // call below throws.
            DataTable DollarName = EE_GetDollarName();
            // A code with no name row is returned unchanged.
            DataRow[] DR = DollarName.Select("Value = '" + dollars + "'");
            if (DR.Length > 0)
            {
                return DR[0]["Name"].ToString();
            }
            else
            {
                return dollars;
            }
        }

        /// <summary>
        /// 取得上櫃進度
        /// </summary>
        /// <param name="Code">上櫃進度代碼"</param>
        /// <returns></returns>
        public static string EE_GetListedName(string Code)
        {
            // Codes are case-sensitive: uppercase A–E and lowercase a–e map to two parallel sets
            // of listing-progress texts, and any other code gives "".
            string sListedName = "";
            switch (Code)
            {
                case "A":
                    sListedName = "送件申請上櫃";
                    break;
                case "B":
                    sListedName = "上櫃審議會通過";
                    break;
                case "C":
                    sListedName = "TPEX董事會通過";
                    break;
                case "D":
                    sListedName = "證期局核准上櫃";
                    break;
                case "E":
                    sListedName = "TPEX同意上櫃契約";
                    break;
                case "a":
                    sListedName = "送件申請上市";
                    break;
                case "b":
                    sListedName = "上市審議會通過";
                    break;
                case "c":
                    sListedName = "TSE董事會通過";
                    break;
                case "d":
                    sListedName = "證期局核准上市";
                    break;
                case "e":
                    sListedName = "TSE同意上市契約";
                    break;
                default:
                    sListedName = "";
                    break;

            }
            return sListedName;
        }

        /// <summary>
        /// 取得股票控管基準價
        /// </summary>
        /// <param name="StockID">股票代號</param>
        /// <returns></returns>
        public static string EE_GetCtrlPrice(String stockid)
        {
            string sCtrlPrice = "";
            string strRecords = EE_TmpFile.DT_ctrlPric.Rows.Count.ToString();
            // Returns the Price text of the first row for this stock, or "" when the table has
            // none.
            DataRow[] DR = EE_TmpFile.DT_ctrlPric.Select("Stock_ID = '" + stockid + "'");
            if (DR.Length > 0)
            {
                sCtrlPrice = DR[0]["Price"].ToString();
            }
            return sCtrlPrice;
        }


        public static string EE_GetStockKind(string StockID)
        {
            string sStockKind2 = String.Empty;
            DataTable dt = EE_TmpFile.F017;
            // The ID must match F017's six-character stockID exactly, padding included; when
            // nothing matches, the result is "".
            var DTFiletr = dt.AsEnumerable().Where(r => r.Field<string>("stockID") == StockID).DefaultIfEmpty().FirstOrDefault();
            if (DTFiletr != null)
            {
                sStockKind2 = DTFiletr["stockkind"].ToString();
            }
            return sStockKind2;
        }
        /// <summary>
        /// 字串轉獲傳回值
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string EE_GetStringToNumber(Object obj)
        {
            // Only real strings pass through: a boxed number, DBNull or null gives "0", as does an
            // empty string.
            string _Number = obj as string;
            if (string.IsNullOrEmpty(_Number))
                _Number = "0";

            return _Number;
        }
        /// <summary>
        /// 驗證經紀商代號+投資人帳號   
        /// </summary>
        /// <param name="BrokerID">經紀商代號</param>
        /// <param name="InverstorID">投資人帳號</param>
        /// <returns>true false</returns>
        public static bool EE_InverstIDCheck(string BrokerID, string InverstorID)
        {
            // Checks the seventh character of the investor account as a check digit computed from
            // the four-character broker ID and the account's first six characters.
            string id = BrokerID;
            string num = InverstorID.Trim();
            if (num.Length != 7)
                return false;
            if (id.Length != 4)
                return false;
            // Each part is summed on its own, so the weight pattern starts again for the account.
            int sum1 = EE_GetWordSum(id);
            int sum2 = EE_GetWordSum(num.Substring(0, 6));
            int sum = sum1 + sum2;
            // The check digit is (10 - sum % 10) % 10. Broker "1234" sums to 32 and account prefix
            // "000001" to 7, so the sum is 39, 39 % 10 is 9, and the digit is 1; "0000011" is
            // valid.
            int m = 10 - (sum % 10);
            if (m == 10) m = m % 10;
            // A broker ID ending in 'T' accepts the accounts "0000000" and "8888888" without a
            // digit check.
            if ((id.Substring(3, 1).Equals("T") && num == "0000000") || (id.Substring(3, 1).Equals("T") && num == "8888888")) { return true; }
            else
            {
                if (m.ToString() != num.Substring(6, 1))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 取得 離散法計算檢查碼
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int EE_GetWordSum(string id)
        {
            // The first character adds its raw table index. Later characters add (index % 10)
            // times a weight that cycles 3, 7, 1 from the second position onward. Characters not
            // in the table count as -1.
            string IDWORD = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ     abcdefghijklmnopqrstuvwxyz";
            int[] weight = { 1, 3, 7 };
            // Worked case: "1234" gives 1 + 3×2 + 7×3 + 1×4 = 32; a single letter such as "A" adds
            // its full index, 10.
            if (id.Length == 1)
                return IDWORD.IndexOf(id);
            else
                return EE_GetWordSum(id.Substring(0, id.Length - 1)) + weight[(id.Length - 1) % 3] * (IDWORD.IndexOf(id.Substring(id.Length - 1)) % 10);
        }


        /// <summary>
        /// The body is empty, so this validating handler accepts every change.
        /// </summary>
        public static void EE_SetComboboxOutIndesx(ComboBox cbb, CancelEventArgs e)
        {
        }

        public static void EE_ClearTempDT()
        {

            // Clears the shared session tables and resets counters and flags so a new login can
            // reload them; Clear keeps each table's columns, so loaders such as EE_Get017 can
            // refill it.
            EE_TmpFile.UsersInfo.Clear();
            EE_TmpFile.F001.Clear();
            EE_TmpFile.F002.Clear();
            EE_TmpFile.F008.Clear();
            EE_TmpFile.F017.Clear();
            EE_TmpFile.FileConfig.Clear();
            EE_TmpFile.DT_TmpSend.Clear();
            EE_TmpFile.DT_ctrlPric.Clear();
            EE_TmpFile.DT_036.Clear();
            EE_TmpFile.DT_Market.Clear();
            EE_TmpFile.DT_Alert.Clear();
            EE_Quotation.DT_Quotation_Price.Clear();
            EE_TmpFile.QuoteAlarmSetup.Clear();
            EE_TmpFile.pu_au = null;
            EE_TmpFile.TempTicketNo = 0;
            EE_Main.myAryBackMarket.Clear();
            EE_Main.uc04market = 0;
            EE_TmpFile.coldstockid.Clear();
            EE_FixProtocal.readlimitst = string.Empty;

            EE_TmpFile.DailyOrderPath = string.Empty;
            EE_TmpFile.DailyTradePath = string.Empty;
            EE_ClickDeal.ReadDollar = string.Empty;
            // EE_TmpFile.EE_MainFormName has to be set when this runs, since the flag is written
            // on that form.
            EE_TmpFile.EE_MainFormName.C07StartThread = false;
        }

        /// <summary>
        /// 取得TPEX設定黨內容
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_GetPeldalixIniDT()
        {
            // Reads every line of PELDALIX.ini, blank and duplicate keys included, into key and
            // value columns.
            DataTable DT = new EE_DT().DTList();
            IEnumerable<String> List = EE_GetFileTOString("SystemData", "PELDALIX.ini");
            foreach (String Tran in List)
            {
                DataRow NewRows = DT.NewRow();
                // The value is the text up to the second '=', and a line without '=' gets an empty
                // value.
                String[] Strarr = Tran.Split('=');
                NewRows[0] = Strarr[0];
                NewRows[1] = Strarr.Length > 1 ? Strarr[1] : "";
                DT.Rows.Add(NewRows);
            }
            return DT;
        }

        /// <summary>
        /// 取得STOCKSEL檔案內容
        /// </summary>
        /// <returns></returns>
        public static DataTable EE_GetPeldalixIniDT1()
        {
            // Same parsing as EE_GetPeldalixIniDT, but the file is Users\<ID>\STOCKSEL.ini, where
            // ID comes from the first row of UsersInfo.
            DataTable DT = new EE_DT().STOCKSEL();
            string brokerid = EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString();
            IEnumerable<String> List = EE_GetFileTOString("Users\\"+brokerid, "STOCKSEL.ini");
            foreach (String Tran in List)
            {
                DataRow NewRows = DT.NewRow();
                String[] Strarr = Tran.Split('=');
                NewRows[0] = Strarr[0];
                NewRows[1] = Strarr.Length > 1 ? Strarr[1] : "";
                DT.Rows.Add(NewRows);
            }
            return DT;
        }

        /// <summary>
        /// 將 decimal 轉換為 String；消除小數點後多餘的0
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string EE_MoneyToString(Object d)
        {

            string t = String.Empty;
            // Only a boxed decimal is formatted; any other object gives "".
            if (d is decimal)
            {
                t = d.ToString();
                if (t.IndexOf(".") > -1)
                {
                    // Trailing zeros and then a bare point are removed: 12.5000m gives "12.5" and
                    // 100.00m gives "100". The test looks for '.', so a culture with a different
                    // decimal separator gets no trimming.
                    string t2 = t.TrimEnd(new Char[] { '0' });
                    t = t2.TrimEnd(new Char[] { '.' });
                }
            }
            return t;

        }
        /// <summary>
        /// 設定Form大小符合螢幕
        /// </summary>
        /// <param name="openform">Form</param>
        public static void EE_SetMaxWidth(Form openform)
        {
            // Fixes the width at its current value and lets the height grow to the primary
            // screen's height.
            openform.MaximumSize = new Size(openform.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            openform.MinimumSize = new Size(openform.Width, 0);
        }
        /// <summary>
        /// 驗證數值是否為NULL轉成空白字串
        /// </summary>
        /// <param name="Ojbectvloumn">要驗證的物件</param>
        /// <returns>回傳string字串</returns>
        public static string EE_GetVolumn(Object Ojbectvloumn)
        {
            // Non-string objects and empty strings give "", and group commas are removed, so
            // "1,234" gives "1234".
            string _Volumn = Ojbectvloumn as string;//強制轉型
            if (string.IsNullOrEmpty(_Volumn))
                _Volumn = "";
            else
                _Volumn = _Volumn.Replace(",", "");
            return _Volumn;
        }

        public static void EE_MessageBoxShow(string Msg)
        {
            DateTime nowtime = DateTime.Now;
            string time = nowtime.ToString("HH:mm:ss.fff");
            // Logs the message before showing the standard MessageBox, so it is recorded even if
            // the box is never closed.
            EE_WriteLog(Msg);
            MessageBox.Show(Msg);
        }

        public static void EE_MessageBoxShow(string Msg, bool YesNo, string image)
        {
            // Shows the application's own message box; YesNo and the image code are passed on to
            // it as they are.
            PELDALIX.FormC1.WindowsF.EE_MessageBox FormMessageBox = new FormC1.WindowsF.EE_MessageBox();
            FormMessageBox.Re_MsgBoxShow(Msg, YesNo, image);
            FormMessageBox.show_msg();
        }

        public static void EE_MessageBoxShow(Form form, string Msg, bool YesNo, string image)
        {
            PELDALIX.FormC1.WindowsF.EE_MessageBox FormMessageBox;
            // The lock keeps a second caller from building and showing a box until the first
            // caller's show call returns.
            lock (LockYesNo)
            {
                FormMessageBox = new FormC1.WindowsF.EE_MessageBox();
                FormMessageBox.Re_MsgBoxShow(form, Msg, YesNo, image);
                FormMessageBox.show_msg();
            }

        }

        /// <summary>
        /// 取得該檔是否存在
        /// </summary>
        /// <param name="fileName">zip檔名</param>
        /// <returns>true false</returns>
        public static bool EE_FindFile(string fileName)
        {
            bool Chkzip = false;
            // Resolving the ZipLog folder creates it if it is missing.
            string sourceDirectory = EE_GetPath("ZipLog");
            DirectoryInfo d = new DirectoryInfo(sourceDirectory + "");   
            try
            {
             // fileName becomes part of a search pattern, so wildcards in it match more than one
             // archive; a search failure is logged and returns false.
             FileInfo[] FI = d.GetFiles(fileName + ".zip");
                if (FI.Count() > 0)
                {
                    Chkzip = true;
                }
               
            }
            catch (Exception ex)
            {
                EE_WriteLog(ex.Message);
                return Chkzip;
            }
            
            return Chkzip;
        }
        /// <summary>
        /// 檔案壓縮
        /// </summary>
        public static void EE_ZipFile()
        {

            DateTime systime = DateTime.Now;
            String strMonday;
            String strSaturday;
            String strTwoSaturday;


            string year;
            string month;
            string filesPath;
            string FilePath;
            int M = Int32.Parse(DateTime.Now.Month.ToString());
            strMonday = systime.AddDays(1 - Convert.ToInt16(systime.DayOfWeek)).ToString("yyyyMMdd");


            // DayOfWeek counts Sunday as 0, so this gives the Monday before the most recent
            // Sunday. Run on a Wednesday, it is nine days back.
            strSaturday = systime.AddDays(-6 - Convert.ToInt16(systime.DayOfWeek)).ToString("yyyyMMdd");

            // The most recent Sunday, or today when today is Sunday; run on a Wednesday, it is
            // three days back.
            strTwoSaturday = systime.AddDays(-Convert.ToInt16(systime.DayOfWeek)).ToString("yyyyMMdd");
            year = DateTime.Now.Year.ToString();
            month = DateTime.Now.AddMonths(-1).Month.ToString();
            String EndYear = (Convert.ToInt32(month) != 12) ? DateTime.Now.Year.ToString() : DateTime.Now.AddYears(-1).ToString();

                        // The archive name covers the previous Monday-to-Sunday week as two
                        // eight-digit year-month-day stamps joined by '_'.
                        string sourceDirectory = strSaturday+"_"+ strTwoSaturday;
            filesPath = EE_GetPath("log");
            string SourceFloder = EE_GetPath("ZipLog");
            // CreateFromDirectory throws if this zip already exists; the catch then logs, and the
            // log files are kept because the deletion below never runs.
            FilePath = EE_GetPath("ZipLog", sourceDirectory+".zip");
            String FileName = "";
            try
            {
                //Create zip from LOG folder
                ZipFile.CreateFromDirectory(filesPath, FilePath, CompressionLevel.Fastest, true);

                //get files list
                string[] files = Directory.GetFiles(filesPath);
                // Deletes only the files directly inside the log folder, after the zip has been
                // built; subfolders are left alone.
                foreach (string file in files)
                {
                    //get file name
                    FileName = Path.GetFileName(file);
                    // Windows accepts '/' as a separator, so the mixed-separator path still names
                    // the right file.
                    FilePath = filesPath + "/" + FileName;
                    File.Delete(FilePath);
                }

            }
            catch (Exception ex)
            {

                EE_WriteLog(ex.Message + ex.StackTrace);
            }

        }
        public static void EE_ZipFileReports(string strname, int cla)
        {

            // Zips a folder to ZipReports\<yyyyMMdd><strname>.zip, replacing any zip of that name.
            // cla 2 or 3 selects the daily-data copy, and any other value zips Reports.
            String fileNamePath = EE_GetPath("ZipReports");
            DateTime systime = DateTime.Now;

            string filesName = systime.Date.ToString("yyyyMMdd");
            string filesPath;
            string FilePath;
          

            filesPath = EE_GetPath("Reports");
            // The date part has day precision, so a second call on the same day with the same
            // strname replaces the earlier zip.
            FilePath = EE_GetPath("ZipReports", filesName +strname+ ".zip");
            String FileName = "Reports";
            // For any cla above 1, both DailyTrades.dat and DailyOrders.dat are copied fresh into
            // SystemData\ZipDaily, and each old copy is deleted first so File.Copy does not fail
            // on an existing file.
            if(cla > 1)
            {
                String Path = EE_GetPath("SystemData", "ZipDaily");
                if (!File.Exists(Path))
                {
                    DirectoryInfo Folder = new DirectoryInfo(Path);
                    Folder.Create();
                }
                // Passing "ZipDaily\" in the file name gives a path inside that subfolder.
                String Path1 = EE_GetPath("SystemData", "ZipDaily\\DailyTrades.dat");
                String Path2 = EE_GetPath("SystemData", "ZipDaily\\DailyOrders.dat");
                if (File.Exists(Path1))
                {
                    File.Delete(Path1);
                }
                if (File.Exists(Path2))
                {
                    File.Delete(Path2);
                }
                String Filepath1 = EE_GetPath("SystemData", "DailyTrades.dat");

                if (File.Exists(Filepath1))
                {
                    File.Copy(Filepath1, Path1);
                }
                String Filepath2 = EE_GetPath("SystemData", "DailyOrders.dat");
                if (File.Exists(Filepath2))
                {
                    File.Copy(Filepath2, Path2);
                }
            }
            // cla 2 and 3 both zip the whole ZipDaily folder, so the archive holds both files;
            // FileName only changes the name shown in the error log.
            if(cla == 2)
            {
                filesPath = EE_GetPath("SystemData\\ZipDaily");
                FileName = "DailyTrades.dat";
            }else if (cla == 3)
            {
                filesPath = EE_GetPath("SystemData\\ZipDaily");
                FileName = "DailyOrders.dat";
            }

            try
            {
                // Deleting the old zip first is needed because CreateFromDirectory will not
                // overwrite one.
                if (File.Exists(FilePath))
                {
                    File.Delete(FilePath);
                }

                // includeBaseDirectory true puts entries under the source folder's name inside the
                // zip.
                ZipFile.CreateFromDirectory(filesPath, FilePath, CompressionLevel.Fastest, true);
            }
            catch (Exception ex)
            {
                EE_WriteLog("發生" + ex.Message + " 錯誤!!! 無法壓縮"+ FileName + "檔案!!!");

            }



        }
        /// <summary>
        /// 刪除較舊版本
        ///  提供保留 3 筆版本
        /// </summary>
        public static void EE_DeleteOlderVs()
        {
            // Keeps the newest num program folders of each kind, Prg and PrgInternet, among the
            // siblings of the running program's folder, and deletes the older ones.
            short num = 3;//保留版本數
            string name = "";
            string Prg = "Prg";
            string Prg_Internet = "PrgInternet";
            name = System.Windows.Forms.Application.StartupPath;
            DirectoryInfo di = new DirectoryInfo(name);

            // The sibling folders are the children of the startup folder's parent, which is also
            // the folder EE_DeleteFolder resolves names against.
            DirectoryInfo VL1_SY = Directory.GetParent(name);

            String VL1_PRGAbsolutePath =  VL1_SY.FullName;

            String[] PreFilesPath = Directory.GetDirectories(VL1_PRGAbsolutePath);




            List<String> Folderlist = new List<string>();
            List<String> FolderlistInternet = new List<string>();
            // PrgInternet is tested first because those names also contain "Prg". The test runs on
            // the full path, not just the folder name.
            foreach (String path in PreFilesPath)
            {
              if(path.IndexOf(Prg_Internet) > -1)
                {
                    FolderlistInternet.Add(path);
                }
              else if(path.IndexOf(Prg) > -1)
                {
                    Folderlist.Add(path);
                }
            }


            try
            {
                // Sorting is by string comparison, so folder names must sort by age as text:
                // "Prg10" sorts before "Prg9".
                Folderlist.Sort();
                FolderlistInternet.Sort();//資料夾加入列表後 遞增排列

                // After sorting, the first Count - num entries are the ones removed; with five Prg
                // folders, the first two are deleted.
                if (Folderlist.Count > num)  //因為較舊的會放至在前面 所以取扣掉之後的ＩＮＴ 刪除目錄的動作                
                {
                    for (int x = 0; x < Folderlist.Count - num; x++)
                    {
                        DirectoryInfo Folderpath = new DirectoryInfo(Folderlist[x]);
                        // The running folder is never deleted even when it sorts among the old
                        // ones, so more than num folders can remain.
                        if (di.Name != Folderpath.Name)
                        {
                            // EE_DeleteFolder rethrows failures, so the first error jumps to the
                            // catch below, and the remaining deletions are skipped.
                            EE_DeleteFolder(Folderpath.Name);
                        }


                    }
                }
                if (FolderlistInternet.Count > num)  //因為較舊的會放至在前面 所以取扣掉之後的ＩＮＴ 刪除目錄的動作                
                {
                    for (int x = 0; x < FolderlistInternet.Count - num; x++)
                    {
                        DirectoryInfo FolderpathInternet = new DirectoryInfo(FolderlistInternet[x]);
                        if (di.Name != FolderpathInternet.Name)
                        {
                            EE_DeleteFolder(FolderpathInternet.Name);
                        }


                    }
                }
            }
            catch
            {
                EE_WriteLog("刪除舊版本錯誤!!");
            }


        }

        /// <summary>
        /// 取得color  groupbox color
        /// </summary>
        /// <param name="Rint"></param>
        /// <param name="Gint"></param>
        /// <param name="Bint"></param>
        /// <returns></returns>
        public static Color EE_GetColor(int Rint, int Gint, int Bint)
        {
            // The byte casts are unchecked, so values wrap modulo 256: 256 becomes 0 and 300
            // becomes 44.
            return Color.FromArgb((byte)Rint, (byte)Gint, (byte)Bint);
        }

        /// <summary>
        /// 取得Exception
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static void EE_ErrorMessage(string FormName, Exception ex)
        {
            // Records the form name, the message and the stack trace in one line through
            // EE_WriteLog, which may send it to the main form's message queue.
            EE_WriteLog(FormName + "錯誤：" + ex.Message + " 發生在" + ex.StackTrace);
        }
        public static void EE_ErrorMessage(string FormName, DataGridViewDataErrorEventArgs ex)
        {
            EE_WriteLog(FormName + "錯誤：" + ex.Exception + " 發生在 ColumnIndex " + ex.ColumnIndex.ToString() + " RowIndex " + ex.RowIndex.ToString());
        }

        public static bool EE_UnZipFiles(string path, string UnZipPath, string password)
        {
            bool Chk = false;
            try
            {
                if (File.Exists(path))
                {
                    string dir = UnZipPath;

                    // ExtractToDirectory creates the target folder if needed, but it throws when a
                    // file it would write already exists. That failure is shown, logged and
                    // returned as false.
                    ZipFile.ExtractToDirectory(path, dir);
                    Chk = true;
                }
                else
                {
                    EE_MessageBoxShow("請確認檔案是否存在!!" + path,false,"E");
                    return Chk;
                }
            }
            catch (Exception ex)
            {
                EE_MessageBoxShow(ex.Message, false, "E");
                EE_ErrorMessage("EE_CommonFunction", ex);
                return Chk;
            }
            return Chk;
        }

        /// <summary>
        /// 檢驗輸入數字
        /// </summary>
        /// <param name="sender">按鈕的物件</param>
        /// <param name="e">鍵盤輸入的按鈕物件</param>
        public static void EE_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and backspace (code 8). Char.IsDigit also accepts Unicode
            // digits outside 0–9.
            if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 檢驗輸入數字 只能輸入到小數點後兩位(驗證輸入隨時間限制)
        /// </summary>
        /// <param name="sender">按鈕的物件</param>
        /// <param name="e">鍵盤輸入的按鈕物件</param>
        public static void EE_Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtinput = (TextBox)sender;
            // Limits the text to 10 characters, set again on every key press. Allowed keys are 0–9
            // (codes 48–57), one '.' (46) and backspace (8).
            txtinput.MaxLength = 10;
            // When text is selected, a key that breaks the character rule is rejected at once, and
            // none of the decimal rules below apply.
            if (txtinput.SelectionLength > 0)//反白
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0) && e.KeyChar != 8)
                {
                    e.Handled = true; ;
                    return;
                }
            }
            else
            {
                // Setting Handled does not end the method, so the rules below still look at the
                // same key.
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
                if (txtinput.Text.IndexOf('.') > 0 && txtinput.Text.Length - txtinput.Text.IndexOf('.') > 4 && txtinput.SelectionStart > txtinput.Text.IndexOf('.') && txtinput.Text.Length - txtinput.Text.IndexOf('.') <= 4 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                // Blocks a third decimal digit: for "12.34" with the caret at 5, the caret sits 3
                // places past the point at index 2, and since 3 > 2 the key is rejected. For
                // "12.3" with the caret at 4, the distance is 2 and the key is accepted.
                if (txtinput.Text.IndexOf('.') > 0 && txtinput.SelectionStart > txtinput.Text.IndexOf('.') && txtinput.Text.Length - txtinput.Text.IndexOf('.') <= 4 && txtinput.SelectionStart - txtinput.Text.IndexOf('.') > 2 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                // When five characters without a point are present, a digit is added as "." plus
                // the digit, so "12345" and '6' become "12345.6". The integer part therefore stays
                // at five digits, whatever the caret position.
                if (txtinput.Text.Length == 5 && txtinput.Text.IndexOf('.') < 0 && e.KeyChar != 8)
                {
                    if (e.KeyChar < 48 || e.KeyChar > 57)
                    {
                        if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                        {
                            if (e.KeyChar != 8)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    // A typed '.' at this point passes through normally, so "12345" and '.'
                    // becomes "12345.".
                    if (e.KeyChar != 46)
                    {
                        txtinput.Text = txtinput.Text + '.' + e.KeyChar;
                        txtinput.SelectionStart = txtinput.TextLength;
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 檢驗輸入數字 只能輸入到小數點後兩位(驗證黃金輸入隨時間限制)
        /// </summary>
        /// <param name="sender">按鈕的物件</param>
        /// <param name="e">鍵盤輸入的按鈕物件</param>
        public static void EE_PriceGold_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtinput = (TextBox)sender;
            // Same scheme as EE_Price_KeyPress, but with a 7-character limit and one decimal
            // place.
            txtinput.MaxLength = 7;

            if (txtinput.SelectionLength > 0)//反白
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0) && e.KeyChar != 8)
                {
                    e.Handled = true; ;
                    return;
                }
            }
            else
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
                // Once one digit follows the point, any further key after the point is rejected:
                // for "12.3" with the caret at 4, the text length minus the point index is 2 (>
                // 1), so '4' is blocked; "12." still accepts '3'.
                if (txtinput.Text.IndexOf('.') > 0 && txtinput.Text.Length - txtinput.Text.IndexOf('.') > 1 && txtinput.SelectionStart > txtinput.Text.IndexOf('.') && txtinput.Text.Length - txtinput.Text.IndexOf('.') <= 4 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                // As in EE_Price_KeyPress, a sixth integer digit is moved behind an added point,
                // so the integer part stays at five digits.
                if (txtinput.Text.Length == 5 && txtinput.Text.IndexOf('.') < 0 && e.KeyChar != 8)
                {
                    if (e.KeyChar < 48 || e.KeyChar > 57)
                    {
                        if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                        {
                            if (e.KeyChar != 8)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    if (e.KeyChar != 46)
                    {
                        txtinput.Text = txtinput.Text + '.' + e.KeyChar;
                        txtinput.SelectionStart = txtinput.TextLength;
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// 檢驗輸入數字
        /// </summary>
        /// <param name="sender">按鈕的物件</param>
        /// <param name="e">鍵盤輸入的按鈕物件</param>
        public static void EE_Quote_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtinput = (TextBox)sender;
            // Same scheme with a 5-character limit: at most three integer digits and one decimal,
            // e.g. "123.4".
            txtinput.MaxLength = 5;
            if (txtinput.SelectionLength > 0)//反白
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0) && e.KeyChar != 8)
                {
                    e.Handled = true; ;
                    return;
                }
            }
            else
            {
                if (e.KeyChar < 48 || e.KeyChar > 57)
                {
                    if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                    {
                        if (e.KeyChar != 8)
                        {
                            e.Handled = true;
                        }
                    }
                }
                // Rejects keys after the point once a decimal digit exists, so only one decimal
                // place is allowed.
                if (txtinput.Text.IndexOf('.') > 0 && txtinput.Text.Length - txtinput.Text.IndexOf('.') > 1 && txtinput.SelectionStart > txtinput.Text.IndexOf('.') && txtinput.Text.Length - txtinput.Text.IndexOf('.') <= 4 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                // With three characters and no point, a digit becomes "." plus the digit: "123"
                // and '4' become "123.4".
                if (txtinput.Text.Length == 3 && txtinput.Text.IndexOf('.') < 0 && e.KeyChar != 8)
                {
                    if (e.KeyChar < 48 || e.KeyChar > 57)
                    {
                        if (e.KeyChar != 46 || txtinput.Text.IndexOf(e.KeyChar) >= 0)
                        {
                            if (e.KeyChar != 8)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    if (e.KeyChar != 46)
                    {
                        txtinput.Text = txtinput.Text + '.' + e.KeyChar;
                        txtinput.SelectionStart = txtinput.TextLength;
                        e.Handled = true;
                    }

                }
            }
        }

        /// <summary>
        /// 檢查價格是否符合規定
        /// </summary>
        /// <param name="InputPrice">要驗證的價格</param>
        /// <param name="Kind">驗證不同種類的文字型態</param>
        /// <returns></returns>
        public static bool EE_CheckPoint(string InputPrice, string Kind)
        {
            // Validates a price's digit counts by Kind and then requires it to be a whole multiple
            // of 0.01. Text that fails to parse becomes 0, which passes the no-point length test.
            bool Check = false;
            decimal trandate = EE_ConvertDecimal(InputPrice);
            // decimal.ToString keeps the scale of the input, so "12.50" stays "12.50" and its
            // decimal count is kept.
            string Inputstr = trandate.ToString();
            int num = Inputstr.IndexOf(".");
            // len is the number of decimal places plus one: "12.50" has the point at 2 and length
            // 5, so len is 3.
            int len = Inputstr.Length - num;
            // Kind "03" accepts one decimal, or four decimals ending in '0', up to 10 characters,
            // and whole numbers of at most five characters.
            if (Kind == "03")
            {
                if (num > -1)
                {
                    if (Inputstr.Length > 10)
                    {
                        Check = false;
                    }
                    else
                    {
                        if (len == 2)
                            Check = true;
                        else if (len == 5)
                        {
                            if (Inputstr.Substring(Inputstr.Length - 1, 1) == "0")
                                Check = true;
                        }
                        else
                            Check = false;
                    }
                }
                else
                {
                    if (Inputstr.Length < 6)
                        Check = true;
                }
            }
            else if (Kind == "QuoteSetting")
            {
                // QuoteSetting checks the raw input's length: with a point it must be at most six
                // characters with exactly one decimal, and without a point at most four
                // characters.
                if (num > -1)
                {
                    if (InputPrice.Length > 6)
                        Check = false;
                    else
                    {
                        if (len == 2)
                            Check = true;
                        else
                            Check = false;
                    }
                }
                else
                {
                    if (InputPrice.Length < 5)
                        Check = true;
                }
            }
            else
            {
                if (num > -1)
                {
                    if (Inputstr.Length > 10)
                    {
                        Check = false;
                    }
                    else
                    {
                        // Other kinds accept one to four decimals within 10 characters, except
                        // when the integer part is exactly six characters (point at index 6).
                        if (len > 1 && len < 6 && num != 6)

                            Check = true;
                        else
                            Check = false;
                    }
                }
                else
                {
                    if (Inputstr.Length < 6)
                        Check = true;
                }
            }
            decimal db = new decimal(0);
            db = new decimal(1, 0, 0, false, 2);
            // The divisor is 0.01 (scale 2), so "12.3450" passes the digit checks but fails here,
            // since 12.345 % 0.01 = 0.005, while "12.3400" passes.
            if (trandate % db != 0)
            {
                Check = false;
            }
            return Check;
        }
        /// <summary>
        /// 小數點後四位的填滿
        /// </summary>
        /// <param name="InputPrice">輸入價格</param>
        /// <returns>回傳填滿之後的值</returns>
        public static string EE_Filled(string InputPrice)
        {


            // Always gives four decimal places: "12.5" gives "12.5000", "12" gives "12.0000", and
            // unparseable text gives "0.0000".
            decimal trandate = EE_ConvertDecimal(InputPrice);
            string Inputstr = trandate.ToString();
            int num = Inputstr.IndexOf(".");
            int len = Inputstr.Length;
            if (num > -1)
            {
                // Input with more than four decimals is rounded to four, e.g. "12.34567" gives
                // "12.3457".
                Inputstr = trandate.ToString("#0.0000");
            }
            else
                Inputstr = trandate.ToString() + ".0000";

            return Inputstr;
        }

        /// <summary>
        /// 檢驗張數按鈕
        /// </summary>
        /// <param name="sender">按鈕的物件</param>
        /// <param name="e">鍵盤輸入的按鈕物件</param>
        public static void EE_Volumn_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtinput = (TextBox)sender;
            // Both branches allow only 0–9 and backspace; the whole-selection branch also covers
            // an empty box, where a selection length of 0 equals a text length of 0.
            if (txtinput.SelectionLength == txtinput.Text.Length)
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8) { e.Handled = true; return; }
            }
            else if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                if (e.KeyChar != 8) e.Handled = true;
            }
        }

        /// <summary>
        /// 從 FindArryIndexByString 取得位置之後轉移為該是位置的字串ACSII
        /// </summary>
        /// <param name="path"> 路徑 </param>
        /// <returns> Broker ID</returns>
        public static string EE_InternetGetBrokerIDByByte(string path)
        {
            string s = string.Empty;
            try
            {

                string iniPath = path;
                // Reads the whole file as raw bytes, because the value after the label is stored
                // as bytes that are changed before use.
                var bytes = System.IO.File.ReadAllBytes(iniPath);
                // Adding 10, the length of "Broker ID=", moves the index from the start of the
                // label to the first of the four value bytes.
                int FindIn = Convert.ToInt32(EE_FindArryIndexByString(bytes.ToArray<byte>(), "Broker ID="))+10;
                
                Byte[] BrokerByte = new byte[4];
                Buffer.BlockCopy(bytes.ToArray<byte>(), FindIn, BrokerByte, 0, 4);
                int I = 154;
                for (int i = 0; i < 4; i++)
                {
                    // Byte i gets 154 - i added, and the cast back to byte keeps the low eight
                    // bits, so sums above 255 wrap.
                    int j = (int)BrokerByte[i] + (I - i);
                    BrokerByte[i] = (byte)j;
                }
                foreach (byte t in BrokerByte)
                {
                    s += (char)t;
                }

            }
            catch
            {
                // Any failure, such as a missing file or too few bytes after the label, gives
                // "0000".
                s = "0000";
            }
            return s;
        }

        /// <summary>
        /// 加入系統訊息紀錄
        /// </summary>
        public static void EE_SystemInfo(string Code, string Name, string Message)
        {
            // Adds a timestamped "Name  Message" entry to the shared TempLogData list; Code is not
            // part of the entry.
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), Name + "  " + Message, string.Empty);
        }

        /// <summary>
        /// 從 FindArryIndexByString 取得位置之後轉移為該是位置的字串ACSII
        /// </summary>
        /// <param name="path"> 路徑 </param>
        /// <returns> Terminal ID</returns>
        public static string EE_InternetGetTerminalIDByByte(string path)
        {
            string s = string.Empty;

            try
            {

                string iniPath = path;
                var bytes = System.IO.File.ReadAllBytes(iniPath);
                Byte[] Tid = new byte[7]; //陣列長度固定  容易發生例外
                // Adding 12, the length of "Terminal ID=", lands on the first of the seven value
                // bytes.
                int FindIn = Convert.ToInt32(EE_FindArryIndexByString(bytes.ToArray<byte>(), "Terminal ID="))+12;
                Buffer.BlockCopy(bytes.ToArray<byte>(), FindIn, Tid, 0, 7);
                int I = 106;
                for (int i = 0; i < 7; i++)
                {
                    // Byte i has 106 - i subtracted, and the cast back to byte wraps results below
                    // zero into the 0–255 range.
                    int j = (int)Tid[i] - (I - i);
                    Tid[i] = (byte)j;
                }
                foreach (byte t in Tid)
                {
                    s += (char)t;
                }

            }
            catch
            {
                // Failure gives null here, while the broker-ID reader gives "0000".
                return null;
            }
            return s;
        }

        /// <summary>
        /// 尋找該文字開始到結束(Byte)
        /// </summary>
        /// <param name="list">要尋找的包含內容byte</param>
        /// <param name="FsNo"></param>
        /// <returns></returns>
        public static long EE_FindArryIndexByString(byte[] list, string FsNo)
        {
            // Searches from the start of the array; see the three-argument overload.
            return EE_FindArryIndexByString(list, FsNo, 0);
        }

        /// <summary>
        /// 從指定位置開始尋找該文字開始到結束(Byte)
        /// </summary>
        /// <param name="list">要尋找的包含內容byte</param>
        /// <param name="FsNo"></param>
        /// <param name="offset">開始尋找的位置</param>
        /// <returns></returns>
        public static long EE_FindArryIndexByString(byte[] list, string FsNo, long offset)
        {
            // Returns the index of the first occurrence of FsNo's default-code-page bytes at or
            // after offset, or -1. "Broker ID=" inside "xxBroker ID=AB" is found at 2. FsNo must
            // not be empty, because SortBy[0] is read.
            long SortNum = 0;
            long Index = 0;
            long Startnum = 0;
            byte[] SortBy = Encoding.Default.GetBytes(FsNo);
            long i = SortBy.Length;

            // Finds the first candidate position, meaning a byte equal to the pattern's first
            // byte.
            for (Index = offset; Index <= list.Length - 1; Index++)//查詢某陣列裡面有沒有 acsII
            {
                if (list[Index] == SortBy[0])
                {
                    SortNum = Index;
                    break;
                }
            }

            // A candidate is tested only while enough bytes remain for the whole pattern, so a
            // match cut off by the end of the array is not found.
            while (SortNum != -1 && list.Length - SortNum >= i)
            {
                int num = 0;
                for (int a = 0; a <= SortBy.Length - 1; a++)
                {
                    if (SortBy[a] != list[SortNum + a])
                    {
                        break;
                    }
                    num++;
                }
                // Every byte matched, so this candidate is the answer.
                if (num == SortBy.Length) return SortNum;
                // After a mismatch, the search for the next candidate starts one byte past the
                // current one, so overlapping occurrences are still found.
                Startnum = SortNum + 1;
                SortNum = -1;
                for (Index = Startnum; Index <= list.Length - 1; Index++)//查詢某陣列裡面有沒有 acsII
                {
                    if (list[Index] == SortBy[0])
                    {
                        SortNum = Index;
                        break;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 記錄開啟的Form名稱(最新的放在最前面)
        /// </summary>
        /// <param name="FormName">Form名稱</param>
        public static void EE_SaveFormName(string FormName)
        {
            // Keeps a most-recent-first list without duplicates: an existing row for the form is
            // removed and a new one is put at the top. Nothing happens while IsSaveForm is false.
            if (EE_TmpFile.IsSaveForm)
            {
                DataRow NewRow = EE_TmpFile.SaveForm.NewRow();
                // Rows whose FormName is not a string count as no match, because of the "as
                // string" cast.
                DataRow OldRow = EE_TmpFile.SaveForm.AsEnumerable().FirstOrDefault(x => x["FormName"] as string == FormName);
                if (OldRow != null)
                {
                    EE_TmpFile.SaveForm.Rows.Remove(OldRow);
                }
                NewRow["FormName"] = FormName;
                // Inserting at index 0 puts the newest form first, e.g. opening A, then B, then A
                // again gives A, B.
                EE_TmpFile.SaveForm.Rows.InsertAt(NewRow, 0);
            }
        }

        /// <summary>
        /// 刪除記錄的Form名稱
        /// </summary>
        /// <param name="FormName">Form名稱</param>
        public static void EE_DeleteFormName(string FormName)
        {
            // Removes the first row with this name regardless of IsSaveForm; an unknown name is
            // ignored.
            DataRow OldRow = EE_TmpFile.SaveForm.AsEnumerable().FirstOrDefault(x => x["FormName"] as string == FormName);
            if (OldRow != null)
            {
                EE_TmpFile.SaveForm.Rows.Remove(OldRow);
            }
        }

    }
}
