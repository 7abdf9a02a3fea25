/*
 * Holds process-wide state as static fields that every form shares. This includes data tables
 * built by EE_DT, lists of open forms and ids, the single log writer, connection state, limits and
 * file paths. The field initializers run once, by the first access to the class.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PELDALIX.App_Log;

namespace PELDALIX.EE_Data
{
    /// <summary>
    /// 暫存資料(登入者、下載檔、訊息佇列)
    /// </summary>
    static class EE_TmpFile
    {
        public static DataTable UsersInfo = new EE_DT().DTUsersInfo();
        public static DataTable F001 = new EE_DT().DT001();
        /// <summary>
        /// F002 and F008 start as empty tables with no columns, unlike the tables built by EE_DT.
        /// </summary>
        public static DataTable F002 = new DataTable();
        public static DataTable F008 = new DataTable();
        public static DataTable F017 = new EE_DT().DT017();
        /// <summary>
        /// DT_036 and DT_Market come from the same EE_DT method but are separate instances, so a
        /// change to one does not appear in the other.
        /// </summary>
        public static DataTable DT_036 = new EE_DT().DTMarket();
        public static DataTable DT_Market = new EE_DT().DTMarket();
        public static DataTable DT_Alert = new EE_DT().DTAlert();
        public static DataTable DT_ctrlPric = new EE_DT().DT_ctrlPric();
        public static DataTable DT_TmpSend = new EE_DT().DTTmpSend();
        public static DataTable FileConfig = new EE_DT().FileConfig();
        public static DataTable SaveForm = new EE_DT().SaveForm();
        public static DataTable errormsg = new EE_DT().Error_Msg();
        public static DataTable form_YesorNo = new EE_DT().form_yes_no();
        public static List<Form> form_list = new List<Form>();
        public static List<string> QuoteAlarmSetup = new List<string>();
        public static List<string> coldstockid = new List<string>();
        /// <summary>
        /// Creating this instance starts the log worker thread. That happens when this class is
        /// first initialized, not when the first message is sent.
        /// </summary>
        public static EE_LogData TempLogData = new EE_LogData();
        /// <summary>
        /// Stays null until it is assigned. EE_LogData checks for null and for handle and disposed
        /// state before it shows any message here.
        /// </summary>
        public static EE_Main EE_MainFormName;
        public static int[] pu_au;
        /// <summary>0 未連線, 1 連線中, 2 連線正常, 3 中斷中</summary>
        public static int ConnectState;
        public static int CountDownMax = 30;
        public static int TempTicketNo;
        public static int MaxQ;
        public static int MINQ;
        public static double OPriceRange;
        public static bool Internet;
        public static bool IsSaveForm = true;
        public static bool msg;
        public static bool usermain;
        public static string Language_System = "zh-TW";
        public static string error_msg = string.Empty;
        public static string DailyOrderPath = string.Empty;
        public static string DailyTradePath = string.Empty;
    }
}
