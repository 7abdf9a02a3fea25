/*
 * Runs a FIX connection through QuickFIX with two sessions to one host: one for request and reply
 * messages, one for file downloads. Requests are built by reflection from a message code, and the
 * expected reply code is mapped to the window that asked. Replies are then posted to the UI thread
 * for that window, or for every open interface window. A download blocks its caller until FromApp
 * signals that the UF02 reply has arrived. L01 goes out once both sessions are logged on, and
 * ConnectState 3 marks a deliberate logout, after which the main window's cleanup runs.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QuickFix;
using QuickFix.Fields;
using QuickFix.Transport;
using Message = QuickFix.Message;
using PELDALIX.EE_Data;
using PELDALIX.EE_Message;
using PELDALIX.EE_Message.EE_InheritanceMg;
using PELDALIX.iface;

namespace PELDALIX.App_Code
{
    /// <summary>
    /// FIX 連線(兩個 session: 訊息與檔案傳輸), 由 EE_Main.application 持有
    /// 建立時依 EE_config.cfg 開啟兩個 session; 兩者都登入後送出 L01(UsersInfo 的帳號密碼)
    /// </summary>
    public class EE_FixProtocal : IApplication, IDisposable
    {
        /// <summary>使用者可交易的股票種類(登入時取得)</summary>
        public static string readlimitst = string.Empty;

        /// <summary>參考檔, 存於 SystemData</summary>
        private static readonly string[] SystemDataFiles = { "001", "002", "008", "017", "019", "021", "030" };

        private readonly SocketInitiator initiator;
        private readonly SessionID MsgSession;
        private readonly SessionID FileSession;
        /// <summary>回覆的 MsgType → 等待它的視窗名稱</summary>
        private readonly ConcurrentDictionary<string, string> WaitingForms = new ConcurrentDictionary<string, string>();
        private readonly object FileLock = new object();
        private readonly AutoResetEvent FileArrived = new AutoResetEvent(false);
        private Message FileReply;
        /// <summary>L01 已為這次連線送出</summary>
        private bool LoginSent;

        public EE_FixProtocal()
        {
            // EE_config.cfg 的 [SESSION] 為訊息 session; 檔案 session 相同但以 FileSenderCompID 送出
            string cfg = File.ReadAllText(EE_CommonFunction.EE_GetPath("", "EE_config.cfg"), System.Text.Encoding.Default);
            // The first parse only finds the message session, which is the first session in the
            // file, and its FileSenderCompID. First throws if the file defines no session.
            SessionSettings settings = new SessionSettings(new StringReader(cfg));
            MsgSession = settings.GetSessions().First();
            string fileSender = settings.Get(MsgSession).GetString("FileSenderCompID");
            // The added section sets only BeginString and the file sender, so every other key,
            // TargetCompID included, comes from [DEFAULT]. FileSession below must match the ID
            // QuickFIX derives from that section.
            settings = new SessionSettings(new StringReader(cfg + Environment.NewLine + "[SESSION]" + Environment.NewLine + "BeginString=" + MsgSession.BeginString + Environment.NewLine + "SenderCompID=" + fileSender + Environment.NewLine));
            FileSession = new SessionID(MsgSession.BeginString, fileSender, MsgSession.TargetCompID);
            initiator = new SocketInitiator(this, new FileStoreFactory(settings), settings, new FileLogFactory(settings));
            EE_TmpFile.EE_MainFormName.initiator = initiator;
            initiator.Start();
        }

        /// <summary>依 MsgType 建立 EE_Message 訊息(EE_xxx(Value))並送出; 回覆交給 FormName 的視窗</summary>
        public void EE_SendFixMessage(string FormName, string Action, string MsgType, string Value)
        {
            TmpFileLog("Sent " + MsgType + " " + Value);
            Type type = typeof(EE_PeldalixMessage).Assembly.GetType("PELDALIX.EE_Message.EE_" + MsgType);
            Message message;
            try
            {
                // The class is found by name, so C70 gives EE_C70, and it is built through a
                // constructor that takes the single Value string.
                message = (Message)Activator.CreateInstance(type, Value);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // 呼叫端看到訊息建構本身的錯誤
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            // 報價(P01/P02)回 UP10, 其餘回覆的代號加一, 例如 C70 → UC71
            string number = MsgType.Substring(MsgType.Length - 2);
            // The last two characters must be digits. L01 gives UL02, C70 gives UC71 and C99 gives
            // UC100, while P01 and P02 both give UP10.
            string reply = MsgType == "P01" || MsgType == "P02" ? "UP10" : "U" + MsgType.Substring(0, MsgType.Length - 2) + (int.Parse(number) + 1).ToString("00");
            // The window is registered before the send, so a fast reply always finds the mapping.
            // A later request with the same reply code replaces the earlier window.
            WaitingForms[reply] = FormName;
            Session.SendToTarget(message, MsgSession);
        }

        /// <summary>
        /// 經檔案 session 下載檔案(UF01 → UF02, 內容為 RawData 的 Base64); 成功時傳回 FormName, 否則為錯誤訊息.
        /// 參考檔存於 SystemData, 報表(Type "Report")存於 SystemData 的主機檔名, 換版檔存為 Update\DownLoad\代號.zip, 其餘存於 DownLoad
        /// </summary>
        public string EE_FileDownload(string FormName, string Action, string Type, string FileCode)
        {
            // FileReply and FileArrived are single shared slots, so downloads run one at a time,
            // and each download waits only for its own reply.
            lock (FileLock)
            {
                FileReply = null;
                // Clearing the slot and the event before sending discards a reply that arrived
                // late for an earlier download that timed out.
                FileArrived.Reset();
                EE_PeldalixMessage request = new EE_PeldalixMessage();
                request.Header.SetField(new MsgType("UF01"));
                request.SetField(new StringField(request.SystemType, "03"));
                request.SetField(new StringField(request.FunctionID, "01"));
                request.SetField(new StringField(request.MessageType, "01"));
                request.SetField(new StringField(request.UserDefined, EE_L01.usdf));
                request.SetField(new StringField(request.MessageTime, DateTime.Now.ToString("HHmmss")));
                request.SetField(new StringField(request.StatusCode, "0000"));
                request.SetField(new StringField(request.FileCode, FileCode));
                if (!Session.SendToTarget(request, FileSession))
                    return "檔案連線未登入";
                // A reply carrying another file code is treated as a timeout. When the wait itself
                // times out, the || stops before FileReply is read.
                if (!FileArrived.WaitOne(TimeSpan.FromSeconds(EE_TmpFile.CountDownMax)) || FileReply.GetField(request.FileCode) != FileCode)
                    return "檔案下載逾時: " + FileCode;
                string status = FileReply.GetField(request.StatusCode);
                if (status != "0000")
                    return EE_CommonFunction.EE_GetErrorString("UF02", status);
                string name = FileReply.IsSetField(request.Parameter) ? FileReply.GetField(request.Parameter) : FileCode;
                // Reports and the listed reference codes go to SystemData, and the change-version
                // code asked for by the main window goes to Update\DownLoad as code.zip.
                // Everything else goes to DownLoad, named by Parameter or else by the file code.
                string path = Type.ToUpper() == "REPORT" || SystemDataFiles.Contains(FileCode) ? EE_CommonFunction.EE_GetPath("SystemData", name)
                    : FormName == EE_TmpFile.EE_MainFormName.Name && FileCode == EE_TmpFile.EE_MainFormName.strChangeVersionFileCode ? EE_CommonFunction.EE_GetPath("Update\\DownLoad", FileCode + ".zip")
                    : EE_CommonFunction.EE_GetPath("DownLoad", name);
                File.WriteAllBytes(path, Convert.FromBase64String(FileReply.GetField(Tags.RawData)));
                TmpFileLog("DownLoad " + FileCode + " → " + path);
                // Success returns FormName, so a caller tells success from an error text by
                // comparing the result with the name it passed in.
                return FormName;
            }
        }

        /// <summary>直接登出兩個 FIX session</summary>
        public void EE_SessionLogout()
        {
            // ConnectState is set to 3 before the logouts, so that OnLogout treats the drop as
            // deliberate and runs the main window's cleanup.
            EE_TmpFile.ConnectState = 3;
            foreach (SessionID id in new[] { MsgSession, FileSession })
                Session.LookupSession(id)?.Logout();
        }

        public bool EE_CheckLoggedOn()
        {
            Session session = Session.LookupSession(MsgSession);
            return session != null && session.IsLoggedOn;
        }

        /// <summary>送出 L03 登出; 主機回 UL04 後登出 FIX session</summary>
        public void EE_Logout()
        {
            EE_TmpFile.EE_MainFormName.setFixSessionLogut(true);
            WaitingForms["UL04"] = EE_TmpFile.EE_MainFormName.Name;
            // If the message session is down or L03 cannot be sent, no UL04 will arrive, so both
            // sessions are closed at once.
            if (!EE_CheckLoggedOn() || !Session.SendToTarget(new EE_L03(string.Empty), MsgSession))
                EE_SessionLogout();
        }

        public void Dispose()
        {
            initiator.Dispose();
        }

        private static void TmpFileLog(string text)
        {
            EE_TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), text, string.Empty);
        }

        #region QuickFix.IApplication
        public void OnCreate(SessionID sessionID) { }
        public void ToAdmin(Message message, SessionID sessionID) { }
        public void FromAdmin(Message message, SessionID sessionID) { }
        public void ToApp(Message message, SessionID sessionID) { }

        /// <summary>兩個 session 都登入後送出 L01</summary>
        public void OnLogon(SessionID sessionID)
        {
            TmpFileLog("FIX Logon " + sessionID);
            // OnLogon runs once for each session. The lock and LoginSent make L01 go out only once
            // for each connection, from whichever callback first sees both sessions logged on.
            lock (WaitingForms)
            {
                if (LoginSent || !EE_CheckLoggedOn() || !Session.LookupSession(FileSession).IsLoggedOn)
                    return;
                LoginSent = true;
            }
            // The credentials come from the first row of UsersInfo, so that row must exist before
            // the sessions log on.
            EE_L01 login = new EE_L01(EE_TmpFile.UsersInfo.Rows[0]["ID"].ToString(), EE_TmpFile.UsersInfo.Rows[0]["Pwd"].ToString());
            // 主機依程式版本決定是否換版
            login.SetField(new StringField(login.Parameter, Application.ProductVersion));
            WaitingForms["UL02"] = EE_TmpFile.EE_MainFormName.Name;
            Session.SendToTarget(login, MsgSession);
        }

        /// <summary>登出中(ConnectState 3)則收尾; 斷線時 session 自行重連並重新登入</summary>
        public void OnLogout(SessionID sessionID)
        {
            TmpFileLog("FIX Logout " + sessionID);
            if (!sessionID.Equals(MsgSession))
                return;
            // Cleared so that the next time both sessions log on, L01 is sent again.
            LoginSent = false;
            EE_Main main = EE_TmpFile.EE_MainFormName;
            // 收尾前再看一次: 主畫面自己收尾(EE_LogoutActing)時已設為 0
            if (EE_TmpFile.ConnectState == 3)
                main.BeginInvoke(new Action(() => { if (EE_TmpFile.ConnectState == 3) { main.setFixSessionLogut(false); main.EE_LogoutActing(); } }));
            else if (EE_TmpFile.ConnectState == 2)
                EE_TmpFile.ConnectState = 1;
        }

        public void FromApp(Message message, SessionID sessionID)
        {
            string msgType = message.Header.GetField(Tags.MsgType);
            // UF02 is handled here on the QuickFIX thread, not posted to the UI thread, so a
            // waiting EE_FileDownload is woken directly.
            if (msgType == "UF02")
            {
                FileReply = message;
                FileArrived.Set();
                return;
            }
            EE_Main main = EE_TmpFile.EE_MainFormName;
            string SMsg = message.ToString();
            // 主機有新版本時, UL02 帶換版檔代號
            if (msgType == "UL02" && EE_CommonFunction.EE_TagValue(SMsg, "80008") != "")
            {
                main.strChangeVersionFileCode = EE_CommonFunction.EE_TagValue(SMsg, "80008");
                main.IsChangeVersion = true;
            }
            main.BeginInvoke(new Action(() => Dispatch(msgType, SMsg)));
        }
        #endregion

        /// <summary>交給等待該回覆的視窗; 主動通知(或等待的視窗已關閉)交給所有開啟的視窗</summary>
        private void Dispatch(string msgType, string SMsg)
        {
            string formName;
            // The registered window gets the reply only while it is open and is an interface form.
            // The entry is never removed, so later messages of that type keep going to it.
            Form waiting = WaitingForms.TryGetValue(msgType, out formName) ? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == formName && f is EE_ifaceForm) : null;
            foreach (EE_ifaceForm form in waiting != null ? new[] { waiting } : Application.OpenForms.Cast<Form>().Where(f => f is EE_ifaceForm).ToArray())
                form.EE_getFixData(msgType, SMsg);
            // During a deliberate logout, both FIX sessions are closed once the UL04 reply has
            // been handed to the windows.
            if (msgType == "UL04" && EE_TmpFile.ConnectState == 3)
                EE_SessionLogout();
        }
    }
}
