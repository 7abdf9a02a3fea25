using System;

namespace PELDALIX.App_Code
{
    /// <summary>
    /// FIX 連線(兩個 session: 訊息與檔案傳輸), 由 EE_Main.application 持有
    /// </summary>
    public class EE_FixProtocal : IDisposable
    {
        /// <summary>使用者可交易的股票種類(登入時取得)</summary>
        public static string readlimitst = string.Empty;

        /// <summary>依 MsgType 建立 EE_Message 訊息並送出</summary>
        public void EE_SendFixMessage(string FormName, string Action, string MsgType, string Value)
        {
        }

        /// <summary>下載檔案至 DownLoad; 成功時傳回 FormName</summary>
        public string EE_FileDownload(string FormName, string Action, string Type, string FileCode)
        {
            return string.Empty;
        }

        public void EE_SessionLogout()
        {
        }

        public bool EE_CheckLoggedOn()
        {
            return false;
        }

        public void EE_Logout()
        {
        }

        public void Dispose()
        {
        }
    }
}
