/*
 * Routes each host message that reaches the main form to a handler chosen by its message type,
 * always on the UI thread. Market notices (UC33, UC34, UC35, UC72) update both the 036 table and
 * the market table and set a status label. File notices download a file by the number in the
 * reply, then load it, show it or log it. Login replies (UL02) set up the session, the clock,
 * limits, menus and market requests, while other UL codes handle logout, lost links and
 * permissions. Shared form state links the branches so that some messages are held until a later
 * message loads the data they need: C03Start, C07Open, uc04re, uc04market, the two ArrayList pools
 * and check_Orders.
 */
using QuickFix.Transport;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using PELDALIX.App_Code;
using PELDALIX.EE_Data;
using PELDALIX.EE_Logs;
using PELDALIX.FormC1.Bulletin;
using PELDALIX.FormC1.FileF;
using PELDALIX.FormC1.MarketMaking;
using PELDALIX.FormC1.Quotations;
using PELDALIX.FormC1.SyatemMaintain;
using PELDALIX.iface;
using PELDALIX.Properties;
using TmpFile = PELDALIX.EE_Data.EE_TmpFile;

namespace PELDALIX
{
    //系統主畫面
    public partial class EE_Main : Form, EE_ifaceForm
    {
        //接收的申報交易回報
        public void EE_getFixData(string MsgType, string SMsg)
        {
            // Set to 1 only while the clock is being set after a successful login, so the catch
            // block can log that the time sync failed.
            int Chk_CloseTime = 0;
            // Every branch runs inside this one try, so any exception ends in the catch at the
            // bottom and is not rethrown to the caller. That includes Substring on a short tag and
            // Convert on a non-numeric value.
            try
            {
                // Host callbacks arrive off the UI thread. The call is re-posted to the form's
                // thread with BeginInvoke so the caller does not wait, and the early return makes
                // the body run only once, on the UI thread.
                if (this.InvokeRequired)
                {
                    // The same two arguments are re-posted unchanged. Because BeginInvoke returns
                    // at once, an exception in the re-posted run is caught by that run's own try
                    // block, not by this one.
                    this.BeginInvoke(new Action<string, string>(EE_getFixData), MsgType, SMsg);
                    return;
                }
                // The result code is read once from tag 80004 and shared by most branches. File
                // branches treat "0000" as success. The UL02 branches also test "1000", "2000" and
                // the first digit.
                string EE_ReturnType = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                // These working strings are reused by several branches for the file number, the
                // download result or message text, and a local path. None of them carries a value
                // from one message to the next.
                string EE_FileGetBack = string.Empty;
                string EE_FileGetFixrn = string.Empty;
                string EE_FileGetFixid = string.Empty;
                string[] linesid = null;
                string EE_PWD = string.Empty;
                // errrta is a form field and is reset to 0 at the start of every message, before
                // any branch runs.
                errrta = 0;
                // This is a separate if, not part of the else-if chain below. After the click-deal
                // file is loaded, UC07 notices queued during the load are replayed in arrival
                // order.
                if (MsgType == "UC04")
                {
                    // Unlike most file branches, UC04 reads its file number with EE_TagValue
                    // rather than with a fixed-width Substring.
                    EE_FileGetBack = EE_CommonFunction.EE_TagValue(SMsg, "80008");
                    // The download is labelled with the click-deal caption instead of the form
                    // name. The local path on the next line is built from the same file number
                    // under DownLoad.
                    EE_FileGetFixrn = application.EE_FileDownload("點選成交", "sent", "File", EE_FileGetBack);
                    EE_FileGetFixid = EE_CommonFunction.EE_GetPath("DownLoad", EE_FileGetBack);
                    // EE_GetC04pd loads the click-deal data from the downloaded file. It runs
                    // before the queue is drained so that each replayed notice is applied on top
                    // of the loaded data.
                    EE_GetC04pd(EE_FileGetFixid);
                    // Cleared before the queue is drained so that new UC07 notices are applied
                    // directly instead of being queued again.
                    C03Start = false;
                    // Each pass removes one entry, so the loop ends when the queue is empty. The
                    // UC07 branch also runs on the UI thread, so no notice can be queued while
                    // this loop runs.
                    while (C07ConcurrentQueue.Count > 0)
                    {
                        // Passing false selects the dequeue side of the shared helper. It returns
                        // the raw message text that the UC07 branch queued with true.
                        string Tempms = EE_EnqueueDequeueC07Queue(false, string.Empty);
                        // The same ten tags are read as on the live UC07 path, in the same order.
                        // A replayed notice therefore reaches EE_GetC07pd exactly as a live one
                        // would.
                        string bdateid = EE_CommonFunction.EE_TagValue(Tempms, "81008");
                        string stockid = EE_CommonFunction.EE_TagValue(Tempms, "55");
                        string msgtypeid = EE_CommonFunction.EE_TagValue(Tempms, "81013");
                        string sideid = EE_CommonFunction.EE_TagValue(Tempms, "54");
                        string cusid = EE_CommonFunction.EE_TagValue(Tempms, "81001");
                        string priceid = EE_CommonFunction.EE_TagValue(Tempms, "44");
                        string qtyid = EE_CommonFunction.EE_TagValue(Tempms, "38");
                        string brokeridid = EE_CommonFunction.EE_TagValue(Tempms, "117");
                        string logonid = EE_CommonFunction.EE_TagValue(Tempms, "76");
                        string tradetimeid = EE_CommonFunction.EE_TagValue(Tempms, "81010");

                        // EE_GetC07pd receives the fields as raw tag strings. Any parsing of price
                        // or quantity happens inside it.
                        EE_GetC07pd(bdateid, stockid, msgtypeid, sideid, cusid, priceid, qtyid, brokeridid, logonid, tradetimeid);
                    }

                }
                // This if starts the main else-if chain over MsgType. At most one branch of it
                // runs for each message, and a type not listed here does nothing in it.
                if (MsgType == "UC07")
                {
                    // Assumes UsersInfoM already holds a row. BrokerType "1" skips notice
                    // handling.
                    string BrokerTypeS = UsersInfoM.Rows[0]["BrokerType"] as string;
                    //網際網路連線或虛擬券商不處理通知
                    if (!TmpFile.Internet && BrokerTypeS != "1")
                    {
                        // C07Open is the flag that the click-deal window has been initialised.
                        // Only then are notices either queued or applied.
                        if (C07Open)
                        {
                            // While the UC04 load is running or the click-deal menu is disabled,
                            // notices are queued to keep their order. The UC04 branch replays them
                            // later.
                            if (C03Start || !EE_ClickDeal.Enabled)
                            {
                                // The full raw message is queued, not the parsed fields, so the
                                // UC04 replay parses it again later. The helper's return value is
                                // not needed on this side.
                                EE_EnqueueDequeueC07Queue(true, SMsg);
                            }
                            else
                            {
                                // These tags are read straight from the live message. The order of
                                // the arguments to EE_GetC07pd below must match the replay call in
                                // the UC04 branch.
                                string bdate = EE_CommonFunction.EE_TagValue(SMsg, "81008");
                                string stock = EE_CommonFunction.EE_TagValue(SMsg, "55");
                                string msgtype = EE_CommonFunction.EE_TagValue(SMsg, "81013");
                                string side = EE_CommonFunction.EE_TagValue(SMsg, "54");
                                string cus = EE_CommonFunction.EE_TagValue(SMsg, "81001");
                                string price = EE_CommonFunction.EE_TagValue(SMsg, "44");
                                string qty = EE_CommonFunction.EE_TagValue(SMsg, "38");
                                string brokerid = EE_CommonFunction.EE_TagValue(SMsg, "117");
                                string logon = EE_CommonFunction.EE_TagValue(SMsg, "76");
                                string tradetime = EE_CommonFunction.EE_TagValue(SMsg, "81010");
                                // The notice is applied at once because no UC04 load is running
                                // and the click-deal menu is enabled.
                                EE_GetC07pd(bdate, stock, msgtype, side, cus, price, qty, brokerid, logon, tradetime);
                            }
                        }
                        else
                        {
                            // UC07 is dropped, not queued, until the click-deal window has been
                            // set up.
                            TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "C07略過，點選視窗尚未初始化", string.Empty);
                        }
                    }
                }
                else if (MsgType == "UC32")
                {
                    // Only "0000" leads to a download. Any other code is turned into text by
                    // EE_GetErrorString and shown as an error.
                    if (EE_ReturnType == "0000")
                    {
                        // Takes the three characters that follow "80008=". For example,
                        // "...80008=105..." gives "105".
                        EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                        // The download gets the form name as its first argument, and success is
                        // judged by getting that same name back. Any other return value counts as
                        // a failure here and in every other download below.
                        EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", EE_FileGetBack);
                        if (EE_FileGetFixrn != this.Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("036檔案下載錯誤!!", false, "E");
                        }
                        else
                        {
                            // DT_036 is replaced as a whole by the freshly loaded table. Changes
                            // made earlier by market notices are replaced by the file's content.
                            TmpFile.DT_036 = EE_CommonFunction.EE_GetDT036();
                            // DefaultIfEmpty yields a single null when nothing matches, so the
                            // FirstOrDefault check below is what detects "no cold stocks".
                            var row = TmpFile.DT_036.AsEnumerable().Where(x => x["OthersRemark"] as string == "C" || x["OthersRemark"] as string == "S").DefaultIfEmpty();
                            // Only the first open EE_Quotation child is found. When none is open,
                            // the block below does not run, so cold stocks from this file are not
                            // added to coldstockid in this branch.
                            EE_Quotation quotation = MdiChildren.OfType<EE_Quotation>().FirstOrDefault();
                            if (row != null && row.FirstOrDefault() != null && quotation != null)
                            {
                                // ToArray takes a snapshot of the filtered rows before the loop,
                                // so the query runs once.
                                foreach (DataRow dr in row.ToArray())
                                {
                                    // The as cast gives null for a non-string cell, and that null
                                    // would be added to coldstockid and passed on as it is.
                                    string stock_id = dr["Stock_ID"] as string;
                                    // Cold stocks are those whose OthersRemark is "C" or "S". Each
                                    // one is recorded and its alert is removed from an open
                                    // quotation window.
                                    TmpFile.coldstockid.Add(stock_id);
                                    //勾稽已開啟委託報價視窗
                                    quotation.EE_RemoveColdStockidAlert(stock_id);
                                }
                            }
                        }
                    }
                    else
                    {
                        // EE_GetErrorString maps the message type and result code to display text.
                        // The box is shown as an error.
                        string dd = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                        EE_CommonFunction.EE_MessageBoxShow(dd, false, "E");
                    }
                }
                //委託行情
                else if (MsgType == "UC33")
                {
                    // UC33 carries stock, side, price and quantity, plus a notice time in tag
                    // 80024 that is used only for the status label.
                    string EE_Stockid = EE_CommonFunction.EE_TagValue(SMsg, "55");
                    string EE_Sideid = EE_CommonFunction.EE_TagValue(SMsg, "54");
                    string EE_Priceid = EE_CommonFunction.EE_TagValue(SMsg, "44");
                    string EE_QTYid = EE_CommonFunction.EE_TagValue(SMsg, "38");
                    string EE_TradeTimeid = EE_CommonFunction.EE_TagValue(SMsg, "80024");
                    // These are references to the shared tables, not copies, so the update calls
                    // change TmpFile.DT_036 and TmpFile.DT_Market in place.
                    DataTable dt = TmpFile.DT_036;
                    DataTable dt2 = TmpFile.DT_Market;
                    // Both the 036 table and the market table are updated, so the two views stay
                    // in step.
                    EE_GetC33Upd(dt, EE_Sideid, EE_Stockid, EE_Priceid, EE_QTYid);
                    // The same arguments go to both tables. A stock missing from one table is
                    // handled by EE_GetC33Upd for that table alone.
                    EE_GetC33Upd(dt2, EE_Sideid, EE_Stockid, EE_Priceid, EE_QTYid);
                    // The label is set only when a market window is open. The tables have already
                    // been updated either way.
                    EE_Market EE_Markets = MdiChildren.OfType<EE_Market>().FirstOrDefault();
                    if (EE_Markets != null)
                    {
                        // Inserting at 2 and then at 5 turns HHmmss into HH:mm:ss. For example,
                        // "093015" becomes "09:3015" and then "09:30:15". The second index counts
                        // the first colon.
                        EE_Markets.EE_lb_Info4("收到" + EE_Stockid + "委託行情異動通知[" + EE_TradeTimeid.Insert(2, ":").Insert(5, ":") + "]");
                    }
                    // While uc04market is 1, market updates are also kept in myAryBackMarket.
                    // Login sets it to 0.
                    if (uc04market == 1)
                    {
                        // The message type is put in front of the raw text, so each stored entry
                        // keeps its type together with the message.
                        myAryBackMarket.Add(MsgType + SMsg);
                    }
                }
                //報價行情
                else if (MsgType == "UC34")
                {
                    // UC34 reads the same fields as UC33 plus a buyer value from tag 81023.
                    string EE_Stockid = EE_CommonFunction.EE_TagValue(SMsg, "55");
                    string EE_Sideid = EE_CommonFunction.EE_TagValue(SMsg, "54");
                    string EE_Priceid = EE_CommonFunction.EE_TagValue(SMsg, "44");
                    string EE_QTYid = EE_CommonFunction.EE_TagValue(SMsg, "38");
                    string EE_Buyerid = EE_CommonFunction.EE_TagValue(SMsg, "81023");
                    string EE_TradeTimeid = EE_CommonFunction.EE_TagValue(SMsg, "80024");
                    DataTable dt = TmpFile.DT_036;
                    DataTable dt2 = TmpFile.DT_Market;
                    // EE_GetC34Upd takes the stock before the side, which is the reverse of the
                    // EE_GetC33Upd order above.
                    EE_GetC34Upd(dt, EE_Stockid, EE_Sideid, EE_Priceid, EE_QTYid, EE_Buyerid);
                    EE_GetC34Upd(dt2, EE_Stockid, EE_Sideid, EE_Priceid, EE_QTYid, EE_Buyerid);
                    EE_Market EE_Markets = MdiChildren.OfType<EE_Market>().FirstOrDefault();
                    if (EE_Markets != null)
                    {
                        // The label time comes from tag 80024 and is formatted with the same two
                        // Insert calls as in UC33.
                        EE_Markets.EE_lb_Info4("收到" + EE_Stockid + "報價行情異動通知[" + EE_TradeTimeid.Insert(2, ":").Insert(5, ":") + "]");
                    }
                    if (uc04market == 1)
                    {
                        myAryBackMarket.Add(MsgType + SMsg);
                    }
                }
                //成交行情
                else if (MsgType == "UC35")
                {
                    // UC35 uses a different set of tags. The price comes from 6, quantity from 31,
                    // trade time from 32, a second trade time from 81019, trade IDs from 387 and
                    // the side from 81002.
                    string EE_Stockid = EE_CommonFunction.EE_TagValue(SMsg, "55");
                    string EE_Counterorgid = EE_CommonFunction.EE_TagValue(SMsg, "332");
                    string EE_Originatororgid = EE_CommonFunction.EE_TagValue(SMsg, "333");
                    string EE_Priceid = EE_CommonFunction.EE_TagValue(SMsg, "6");
                    string EE_QTYid = EE_CommonFunction.EE_TagValue(SMsg, "31");
                    string EE_TradeTimeid = EE_CommonFunction.EE_TagValue(SMsg, "32");
                    string EE_ReTradeTimeid = EE_CommonFunction.EE_TagValue(SMsg, "81019");
                    string EE_TradeIdsid = EE_CommonFunction.EE_TagValue(SMsg, "387");
                    string EE_Sideid = EE_CommonFunction.EE_TagValue(SMsg, "81002");
                    // The label time is read separately from the trade time, so the status bar
                    // shows when the notice was sent rather than the trade's own time.
                    string MessageTime = EE_CommonFunction.EE_TagValue(SMsg, "80024");
                    DataTable dt = TmpFile.DT_036;
                    DataTable dt2 = TmpFile.DT_Market;
                    // Nine fields are passed in a fixed order. Any change to EE_GetC35Upd's
                    // parameters must be made at both calls.
                    EE_GetC35Upd(dt, EE_Stockid, EE_Counterorgid, EE_Originatororgid, EE_Priceid, EE_QTYid, EE_TradeTimeid, EE_ReTradeTimeid, EE_TradeIdsid, EE_Sideid);
                    EE_GetC35Upd(dt2, EE_Stockid, EE_Counterorgid, EE_Originatororgid, EE_Priceid, EE_QTYid, EE_TradeTimeid, EE_ReTradeTimeid, EE_TradeIdsid, EE_Sideid);
                    EE_Market EE_Markets = MdiChildren.OfType<EE_Market>().FirstOrDefault<EE_Market>();
                    if (EE_Markets != null)
                    {
                        // A notice time shorter than four characters makes the second Insert
                        // throw. The exception then ends in the catch, after both tables have
                        // already been updated.
                        EE_Markets.EE_lb_Info4("收到" + EE_Stockid + "成交行情異動通知[" + MessageTime.Insert(2, ":").Insert(5, ":") + "]");
                    }
                    if (uc04market == 1)
                    {
                        myAryBackMarket.Add(MsgType + SMsg);
                    }
                }
                else if (MsgType == "UC12")
                {
                    // An already open bulletin window is refreshed and brought forward instead of
                    // opening a second one.
                    Form formbule = MdiChildren.AsEnumerable().FirstOrDefault((Form x) => x.Name.Equals("EE_bulletin"));
                    // The window is found by its Name property "EE_bulletin", not by type. A
                    // renamed form would not be found, and a second window would open.
                    if (formbule == null)
                    {
                        // A new window is not sent EE_SetData here. Only an already open window is
                        // refreshed explicitly.
                        EE_bulletin Frombulletin = new EE_bulletin();
                        EE_OpenForm(Frombulletin);
                        // A window that was minimised or maximised is set to Normal before it gets
                        // focus.
                        Frombulletin.WindowState = FormWindowState.Normal;
                        Frombulletin.Focus();
                    }
                    else
                    {
                        ((EE_bulletin)formbule).EE_SetData();
                        ((EE_bulletin)formbule).WindowState = FormWindowState.Normal;
                        ((EE_bulletin)formbule).Focus();
                    }
                }

                //登出
                if (MsgType == "UL04" && EE_CommonFunction.EE_TagValue(SMsg, "80004") == "0000")
                {
                    // The UL04 test starts a second if chain that is checked for every message
                    // after the first one. The type codes in the two chains do not overlap, so at
                    // most one branch across both acts.
                    this.Text = "範例交易所";
                    // All four status-bar fields are blanked on a confirmed logout.
                    EE_SetLbInfo(string.Empty, string.Empty, string.Empty, string.Empty);
                    // This branch only logs that window closing starts. No window is closed here.
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "開始關閉各視窗", string.Empty);
                }
                //切斷連線後，再次登入時會收到的L04
                else if (MsgType == "UL04" && EE_CommonFunction.EE_TagValue(SMsg, "80004") == "0001")
                {
                    // Code 0001 only shows a warning. No logout action is called in this branch.
                    EE_CommonFunction.EE_MessageBoxShow("相同使用者登入,您將被切斷連線 !", false, "W");
                }
                else if (MsgType == "UL97")
                {
                    // The result code is read but not branched on. The same no-permission warning
                    // is shown for every UL98 code.
                    EE_FileGetFixrn = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                    EE_CommonFunction.EE_MessageBoxShow("無權限下載!!! 請確認!!!", false, "W");
                }
                else if (MsgType == "UL98")
                {
                    EE_FileGetFixrn = EE_CommonFunction.EE_TagValue(SMsg, "80004");
                    // Codes other than the three listed leave menus and session unchanged.
                    switch (EE_FileGetFixrn)
                    {
                        // 0000 means only partial functions are available. 0001 and 0002 both
                        // force a logout and a new login.
                        case "0000":
                            // "L98" is the same partial menu set used after a partial login, so
                            // the user keeps only partial functions until the host link returns.
                            EE_SettingItem("L98");
                            EE_CommonFunction.EE_MessageBoxShow("資訊伺服器與TPEX主機失去連線" + Environment.NewLine + "您將僅能使用部分功能!", false, "W");
                            break;
                        case "0001":
                            EE_SettingItem("Default");
                            // The menu is reset to Default before logout, and the message is shown
                            // last. The user sees the prompt with the session already closed.
                            EE_LogoutAct();
                            EE_CommonFunction.EE_MessageBoxShow("系統已恢復連線，請重新登入!", false, "W");
                            break;
                        case "0002":
                            EE_SettingItem("Default");
                            EE_LogoutAct();
                            EE_CommonFunction.EE_MessageBoxShow("請於三分鐘後重新登入!!!", false, "W");
                            break;
                    }
                }
                else if (MsgType == "UL02" && EE_ReturnType == "0000")
                {
                    // During a version change, the partial login only reports back and starts the
                    // change. The rest of the setup is skipped.
                    if (IsChangeVersion)
                    {
                        // The login form is told the reply arrived before EE_ChangeVersion runs.
                        // The return skips every other login step.
                        Login.EE_ComReturntime("0001", DateTime.Now.ToString());
                        EE_ChangeVersion();
                        return;
                    }
                    // The path of PELDALIX.ini under SystemData is built once. It is read line by
                    // line below to find savePwd.
                    string EE_SettingPath = EE_CommonFunction.EE_GetPath("SystemData", "PELDALIX.ini");
                    // Every later step writes to row 0, so a login reply without a user row is
                    // only logged.
                    if (UsersInfoM.Rows.Count <= 0)
                    {
                        TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "收到不正常L02!!", string.Empty);
                        return;
                    }
                    // Connection state is marked normal before any file or ini work. It stays set
                    // even if a later step in this branch returns early.
                    TmpFile.ConnectState = 2; // 連線正常
                    // The login child is told the reply arrived. Errors from it are swallowed so
                    // that they cannot stop the rest of the login setup.
                    var childLogin = MdiChildren.OfType<EE_Login>().FirstOrDefault();
                    if (childLogin != null)
                    {
                        try
                        {
                            childLogin.EE_ComReturntime("0001", DateTime.Now.ToString());
                        }
                        catch { }
                    }
                    // If several lines contain "savePwd", the last one wins. If none does, linesid
                    // stays null and the assignment below fails into the format-error message.
                    foreach (string ss in File.ReadAllLines(EE_SettingPath, Encoding.Default))
                    {
                        // Any line containing savePwd anywhere matches. Split('=') keeps every
                        // part, so "savePwd=1" gives {"savePwd","1"} and index 1 is the value.
                        if (ss.IndexOf("savePwd") > -1)
                        {
                            linesid = ss.Split('=');
                        }
                    }
                    // User_Type is stored exactly as the text of tag 80031. The next line converts
                    // it to an int.
                    UsersInfoM.Rows[0]["User_Type"] = EE_CommonFunction.EE_TagValue(SMsg, "80031");
                    // User_Type was written into UsersInfoM just above and is read back through
                    // TmpFile.UsersInfo.
                    int codeAuthority = Convert.ToInt32(TmpFile.UsersInfo.Rows[0]["User_Type"]);
                    // EE_GetAuthority turns the single user-type code into a list of authority
                    // codes, and the limituser loop below reads that list.
                    int[] pu_au = EE_CommonFunction.EE_GetAuthority(codeAuthority);
                    TmpFile.pu_au = pu_au;
                    try
                    {
                        UsersInfoM.Rows[0]["savePwd"] = linesid[1];
                    }
                    catch
                    {
                        EE_CommonFunction.EE_MessageBoxShow("PELDALIX.ini檔格式錯誤，請確認 savePwd tag 是否存在", false, "W");
                        return;
                    }
                    limituser = string.Empty;
                    // Codes 2, 256 and 512 add ",01,", ",02," and ",03,". Code 64 replaces
                    // everything with "00" and stops. For example, {2,512} gives ",01,,03,", and
                    // {2,64} gives "00".
                    foreach (int i in TmpFile.pu_au)
                    {
                        // Only codes 2, 256 and 512 add text. Any other code except 64 is skipped
                        // without effect.
                        if (limituser != "00")
                        {
                            if (i == 2)
                            {
                                limituser = limituser + ",01,";
                            }
                            else if (i == 256)
                            {
                                limituser = limituser + ",02,";
                            }
                            else if (i == 512)//櫃檯
                            {
                                limituser = limituser + ",03,";
                            }
                        }
                        // A 64 anywhere in the list wins. Codes after it are never read, and text
                        // added before it is discarded.
                        if (i == 64)
                        {
                            limituser = "00";
                            break;
                        }
                    }

                    // Both report paths are stored here. The UC29 and UC09 branches later build
                    // the paths of DailyTrades.dat and DailyOrders.dat from them.
                    TmpFile.DailyOrderPath = EE_CommonFunction.EE_GetPeldalixIniValue("DailyOrderPath");
                    TmpFile.DailyTradePath = EE_CommonFunction.EE_GetPeldalixIniValue("DailyTradePath");

                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "登入 Gateway(Partial Login)", string.Empty);
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "要求下載公告檔", string.Empty);
                    // The bulletin file 030 and the error table 001 are optional here. A failed
                    // download is only logged.
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "030");
                    if (EE_FileGetFixrn != this.Name)
                    {
                        // Failure lines in this method put "K" in front of the time field. Success
                        // lines use the plain time.
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "公告檔下載失敗 ", string.Empty);
                    }
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "001");
                    if (EE_FileGetFixrn != this.Name)
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "ErrorTable 檔下載失敗: ", string.Empty);
                    }
                    else
                    {
                        TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "載入ErrorTable資料", string.Empty);
                    }
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "單獨設定 Partial Login 功能表", string.Empty);
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "登入 Gateway 成功開放部分功能", string.Empty);
                    // Switches the menu to the partial-login set.
                    EE_SettingItem("L98");

                    //公告
                    DataTable DT_030 = new EE_DT().DT030();
                    //設定 Marquee顯示公告字串
                    string Marquee = FormC1.Bulletin.EE_bulletin.EE_SetDatatableAndGetMarqueeStrign(DT_030);
                    // The marquee is changed only when there is text, so an empty bulletin set
                    // leaves any current marquee running.
                    if (!string.IsNullOrEmpty(Marquee))
                    {
                        EE_MarqueeRun(Marquee);
                    }

                    //處理 開啟公告->緊急公告
                    bool blForm = false;
                    // Opens the bulletin window only if at least one bulletin has type 緊急公告.
                    foreach (DataRow dr in DT_030.Rows)
                    {
                        // The match is on the exact type text. The loop stops at the first urgent
                        // bulletin, since one is enough to open the window.
                        if (dr["type"] as string == "緊急公告")
                        {
                            blForm = true;
                            break;
                        }
                    }
                    if (blForm)
                    {
                        EE_bulletin bulletin = new EE_bulletin();
                        // The window is opened without the Normal and Focus calls that the UC12
                        // branch uses.
                        EE_OpenForm(bulletin);
                    }

                    // The ini content is read as a name/value table. Column 1 of each matched row
                    // holds the value.
                    DataTable dt = EE_CommonFunction.EE_GetPeldalixIniDT();
                    DataRow[] dr1 = dt.Select("Name='MaxQ'");
                    DataRow[] dr2 = dt.Select("Name='MinOrder'");
                    DataRow[] dr3 = dt.Select("Name='Time Out'");
                    DataRow[] dr4 = dt.Select("Name='OPriceRange'");
                    // Each limit is overwritten only when its key exists in the ini table.
                    // Otherwise the earlier value stays.
                    if (dr1.Length > 0)
                    {
                        // Convert.ToInt32 throws on a non-numeric value. The catch then handles
                        // it, and the usermain and zip steps that follow are skipped.
                        TmpFile.MaxQ = Convert.ToInt32(dr1[0][1].ToString());
                    }
                    if (dr2.Length > 0)
                    {
                        TmpFile.MINQ = Convert.ToInt32(dr2[0][1].ToString());
                    }
                    if (dr3.Length > 0)
                    {
                        TmpFile.CountDownMax = Convert.ToInt32(dr3[0][1].ToString());
                    }
                    if (dr4.Length > 0)
                    {
                        // OPriceRange is parsed as a double with the current culture's decimal
                        // separator.
                        TmpFile.OPriceRange = Convert.ToDouble(dr4[0][1].ToString());
                    }
                    // usermain is false for a normal partial login. The first-login branch sets it
                    // to true before it opens user maintenance.
                    TmpFile.usermain = false;
                    // Reports 2 and 3 are zipped for both daily orders and daily trades.
                    EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 2);
                    // Reports 2 and 3 are zipped in that order. The UC29 branch zips only 2 and
                    // the UC09 branch only 3.
                    EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 3);
                }
                else if ((MsgType == "UL02" && EE_ReturnType == "1000"))//成功
                {
                    // A full login reply is ignored while a version change is pending or its timer
                    // is running.
                    if (IsChangeVersion || timerChangeVersion.Enabled == true)
                    {
                        return;
                    }
                    // The row check comes after the version-change test, so a missing user row
                    // during a version change returns without a log line.
                    if (UsersInfoM.Rows.Count <= 0)
                    {
                        TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "收到不正常L02!!", string.Empty);
                        return;
                    }
                    TmpFile.ConnectState = 2; // 連線正常

                    Chk_CloseTime = 1;
                    // Tag 80024 holds the host time of day used for the clock sync below.
                    string EE_Currtentime = EE_CommonFunction.EE_TagValue(SMsg, "80024");
                    // Tag 80024 is read as HHmmss. For example, "093015" becomes "09:30:15". It
                    // must have at least six characters or Substring throws, and the catch then
                    // reports a sync failure.
                    string EE_TTime = EE_Currtentime.Substring(0, 2) + ":" + EE_Currtentime.Substring(2, 2) + ":" + EE_Currtentime.Substring(4, 2);
                    // Today's date is combined with the host time of day. The host only sends the
                    // time.
                    string EE_CompareDateTime = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + " " + EE_Currtentime.Substring(0, 2) + ":" + EE_Currtentime.Substring(2, 2) + ":" + EE_Currtentime.Substring(4, 2);
                    // The date string has the form year/month/day plus time and is parsed with the
                    // current culture. Here it is used only for the log line.
                    DateTime EE_currtenT = Convert.ToDateTime(EE_CompareDateTime); //當下時間
                    // SetSystemTime takes UTC, so the host's local time is shifted back 8 hours.
                    // For example, host time 09:30:15 becomes 01:30:15 UTC. This assumes the host
                    // clock runs at UTC+8.
                    DateTime EE_dateandtime = Convert.ToDateTime(EE_CompareDateTime).AddHours(-8);

                    //設定系統時間
                    SYSTEMTIME EE_st = new SYSTEMTIME();
                    // The date fields come from the shifted value. A host time before 08:00
                    // therefore gives the previous UTC day. For example, 07:00 host time becomes
                    // 23:00 on the day before.
                    EE_st.wYear = (ushort)EE_dateandtime.Year;
                    EE_st.wMonth = (ushort)EE_dateandtime.Month;
                    EE_st.wDay = (ushort)EE_dateandtime.Day;
                    // The .NET DayOfWeek numbering starts at 0 for Sunday, which matches the
                    // SYSTEMTIME day-of-week field.
                    EE_st.wDayOfWeek = (ushort)EE_dateandtime.DayOfWeek;
                    EE_st.wHour = (ushort)EE_dateandtime.Hour;
                    EE_st.wMinute = (ushort)EE_dateandtime.Minute;
                    EE_st.wSecond = (ushort)EE_dateandtime.Second;
                    // Milliseconds are not in the host time field, so a fixed 800 is used.
                    EE_st.wMilliseconds = 800;
                    // The return value of SetSystemTime is not read here. Whether the clock
                    // actually moved is judged by the window check below.
                    SetSystemTime(ref EE_st);
                    //對時
                    DateTime EE_SetSystem_LowTime = Convert.ToDateTime(EE_CompareDateTime).AddSeconds(-1);
                    DateTime EE_SetSystem_HighTime = Convert.ToDateTime(EE_CompareDateTime).AddSeconds(1);
                    // The first log line shows the host time that was set, and the second the
                    // local clock read right after the set. Their difference is what the check
                    // tests.
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "設定時間為" + EE_currtenT.ToString("yyyy/MM/dd HH:mm:ss"), string.Empty);
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "對時：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), string.Empty);

                    // The check passes only when the local clock now falls inside that two-second
                    // window.
                    if ((DateTime.Now >= EE_SetSystem_LowTime && DateTime.Now <= EE_SetSystem_HighTime))
                    {
                        TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "對時OK", string.Empty);
                    }
                    else
                    {
                        TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "對時失敗!!", string.Empty);
                    }
                    // Cleared once the clock step is done, so later exceptions are not logged as
                    // sync failures.
                    Chk_CloseTime = 0;



                    // Session counters and names come from tags in the login reply. TicketNumber
                    // must be numeric, or Convert.ToInt32 throws.
                    UsersInfoM.Rows[0]["BrokerCname"] = EE_CommonFunction.EE_TagValue(SMsg, "80011");
                    // BrokerType written here is the value the UC07 branch reads later. "1" there
                    // makes notices be ignored.
                    UsersInfoM.Rows[0]["BrokerType"] = EE_CommonFunction.EE_TagValue(SMsg, "81024");

                    UsersInfoM.Rows[0]["IDCname"] = EE_CommonFunction.EE_TagValue(SMsg, "553");
                    UsersInfoM.Rows[0]["OrderNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "117");
                    UsersInfoM.Rows[0]["TradeNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "37");
                    UsersInfoM.Rows[0]["ClaimNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "571");
                    UsersInfoM.Rows[0]["TicketNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "81014");
                    UsersInfoM.Rows[0]["QTicketNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "81015");
                    UsersInfoM.Rows[0]["CTicketNumber"] = EE_CommonFunction.EE_TagValue(SMsg, "81016");
                    // TicketNumber must parse as an int. Its text stays in UsersInfoM, and the
                    // number goes to TmpFile.TempTicketNo.
                    TmpFile.TempTicketNo = Convert.ToInt32(UsersInfoM.Rows[0]["TicketNumber"]);

                    // The terminal code is the first character of OrderNumber, or a space when
                    // OrderNumber is empty.
                    string vlanid = string.IsNullOrEmpty(UsersInfoM.Rows[0]["OrderNumber"] as string) ? " " : (UsersInfoM.Rows[0]["OrderNumber"] as string)[0].ToString();
                    // Leading zeros are trimmed only for the log text. The stored values keep
                    // them.
                    string EE_Logsl = $"終端機碼={vlanid} 最大委託單號={(UsersInfoM.Rows[0]["OrderNumber"] as string).TrimStart('0')} " +
                        $"交易單號={(UsersInfoM.Rows[0]["TradeNumber"] as string).TrimStart('0')} 成交"+"申報"+$"單號={(UsersInfoM.Rows[0]["ClaimNumber"] as string).TrimStart('0')} " +
                        $"委託及交易序號={(UsersInfoM.Rows[0]["TicketNumber"] as string).TrimStart('0')} 報價序號={(UsersInfoM.Rows[0]["QTicketNumber"] as string).TrimStart('0')} " +
                        $"成交"+"申報"+$"序號={(UsersInfoM.Rows[0]["CTicketNumber"] as string).TrimStart('0')} ";
                    // This log line is built only from UsersInfoM, so it shows the values as just
                    // written from the reply.
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), EE_Logsl, string.Empty);

                    // Both percentages start at 0, and 0 is what gets stored if neither parse
                    // succeeds.
                    decimal quotePricePercent = 0, tradePricePercent = 0;
                    // The ini is read once as lines, and both percentage keys are looked up in the
                    // same list.
                    IEnumerable<string> ssd = EE_CommonFunction.EE_GetFileTOString("SystemData", "PELDALIX.ini");
                    // The first line containing the key is used here, while the savePwd search
                    // above keeps the last match.
                    string aj = ssd.FirstOrDefault(x => x.IndexOf("QuotePricePercent") > -1);

                    // A missing line gives an empty string. TryParse then fails and the value
                    // stays 0.
                    string Tempvlaue = (aj ?? string.Empty).Replace("QuotePricePercent=", "");
                    // TryParse sets the value to 0 when the text is not a number, so a bad
                    // QuotePricePercent is stored as 0.
                    if (decimal.TryParse(Tempvlaue, out quotePricePercent))
                    {
                        // After a successful TryParse, the value is parsed again by
                        // EE_ConvertDecimal and that result is kept.
                        quotePricePercent = EE_CommonFunction.EE_ConvertDecimal(Tempvlaue);
                    }

                    string ss = ssd.FirstOrDefault(x => x.IndexOf("TradePricePercent") > -1);
                    // A missing TradePricePercent line falls back to "0.1". Replace leaves that
                    // unchanged.
                    if (string.IsNullOrEmpty(ss))
                    {
                        ss = "0.1";
                    }
                    // For a present line such as "TradePricePercent=0.2", removing the key prefix
                    // leaves "0.2".
                    string ss1 = ss.Replace("TradePricePercent=", "");
                    if (decimal.TryParse(ss1, out tradePricePercent))
                    {
                        tradePricePercent = EE_CommonFunction.EE_ConvertDecimal(ss1);
                    }
                    // Both values are stored as text from decimal.ToString, using the current
                    // culture's format.
                    UsersInfoM.Rows[0]["QuotePricePercent"] = quotePricePercent.ToString();
                    UsersInfoM.Rows[0]["TradePricePercent"] = tradePricePercent.ToString();
                    // The login child is notified only after the session fields are stored. Its
                    // errors are swallowed as in the partial-login branch.
                    var childLogin = MdiChildren.OfType<EE_Login>().FirstOrDefault();
                    if (childLogin != null)
                    {
                        try
                        {
                            childLogin.EE_ComReturntime("0001", DateTime.Now.ToString());
                        }
                        catch { }
                    }
                    //下載推薦股票檔
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "008");
                    // Files 008, 002 and 017 are required. Any failure logs out and closes the
                    // program. Files 019 and 021 below are only logged.
                    if (EE_FileGetFixrn != this.Name)
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "推薦股票檔下載失敗!請聯絡系統人員!程式即將關閉! ", string.Empty);
                        EE_CommonFunction.EE_MessageBoxShow("推薦股票檔下載失敗!請聯絡系統人員!" + Environment.NewLine + "程式即將關閉!", false, "E");
                        // Logout runs before EE_CloseAndExit, and the return then stops the setup.
                        // No later download or table load runs.
                        EE_LogoutAct();
                        EE_CloseAndExit();
                        return;
                    }
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "002");
                    if (EE_FileGetFixrn != this.Name)//下載002基本資料
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "無法取得基本資料檔!請聯絡系統人員!程式即將關閉! ", string.Empty);
                        EE_CommonFunction.EE_MessageBoxShow("無法取得基本資料檔!請聯絡系統人員!" + Environment.NewLine + "程式即將關閉!", false, "E");
                        EE_LogoutAct();
                        EE_CloseAndExit();
                        return;
                    }
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "017");
                    if (EE_FileGetFixrn != this.Name)//下載017股票主檔
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "股票基本檔下載失敗!請聯絡系統人員!程式即將關閉! ", string.Empty);
                        EE_CommonFunction.EE_MessageBoxShow("股票基本檔下載失敗!請聯絡系統人員!" + Environment.NewLine + "程式即將關閉!", false, "E");
                        EE_LogoutAct();
                        EE_CloseAndExit();
                        return;
                    }
                    //加載股票基本檔

                    EE_CommonFunction.EE_Get017();

                    //下載警示股票檔
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "019");
                    // The failure log includes the returned value, unlike the required downloads
                    // above, which log fixed text.
                    if (EE_FileGetFixrn != this.Name)
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "警示股票檔下載失敗: " + EE_FileGetFixrn, string.Empty);
                    }
                    //下載類別股票檔
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "021");
                    if (EE_FileGetFixrn != this.Name)
                    {
                        TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "股票類股檔下載失敗: " + EE_FileGetFixrn, string.Empty);
                    }


                    TmpFile.F001 = EE_CommonFunction.EE_Get001();
                    // F002 is cleared before being replaced by the new 002 data.
                    TmpFile.F002.Clear();
                    // F002 is reloaded from the 002 file that was just downloaded. That download
                    // is required, so this line always runs after a successful download.
                    TmpFile.F002 = EE_CommonFunction.EE_Get002();
                    // F008 is filtered by the user's broker ID and user ID.
                    TmpFile.F008 = EE_CommonFunction.EE_Get008(UsersInfoM.Rows[0]["BrokerID"].ToString(), UsersInfoM.Rows[0]["ID"].ToString());

                    // EE_LoginFix runs before the menu is switched to the "Login" set, and after
                    // all file tables are loaded.
                    EE_LoginFix();
                    EE_SettingItem("Login");
                    // The title shows the broker ID and the IDCname stored from the reply above.
                    this.Text = "範例交易所 證券商： " + UsersInfoM.Rows[0]["BrokerID"] + " 使用者：" + UsersInfoM.Rows[0]["IDCname"].ToString();
                    TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "登入成功!", string.Empty);

                    //取消登入中字樣
                    if (EE_GetMarqueeMsg().IndexOf("登入中") > -1) { EE_MarqueeRun(string.Empty); }
                    settings.GetCfgSESSIONValue("SocketConnectPort");
                    // Only the host is used, in the status label below.
                    string SocketConnectHost = settings.GetCfgSESSIONValue("SocketConnectHost");
                    string EE_loginid = settings.GetCfgSESSIONValue("FileSenderCompID");
                    // Drops the last character of FileSenderCompID for the terminal label. For
                    // example, "ABC1" becomes "ABC".
                    EE_loginid = EE_loginid.Substring(0, EE_loginid.Length - 1);
                    // The label has the form "終端機:" + trimmed ID + "/" + host.
                    EE_SetLbInfo(string.Empty, string.Empty, string.Empty, "終端機:" + EE_loginid + "/" + SocketConnectHost); //設置狀態列文字
                    // From here, UC67 control prices are buffered until UC69 loads the control
                    // price file. Market updates are not buffered (uc04market 0).
                    uc04re = 1;//pool
                    // A new ArrayList replaces the old one, so any UC67 messages buffered before
                    // this login are dropped.
                    myAryBack = new ArrayList();
                    uc04market = 0;//pool
                    // The market pool is also reset, and with uc04market 0 nothing is added to it
                    // until another step sets the flag to 1.
                    myAryBackMarket = new ArrayList();

                    // Requests order, quote and trade market data. The zero strings are the start
                    // values the host expects for each request.
                    application.EE_SendFixMessage(this.Name, "Sent", "C68", "00000000"); //委託行情
                    // The three requests are sent in a fixed order: order market, quote market,
                    // then trade market.
                    application.EE_SendFixMessage(this.Name, "Sent", "C31", "0000000000"); //報價行情
                    application.EE_SendFixMessage(this.Name, "Sent", "C20", "00000000"); //成交行情
                    // Application.OpenForms is searched here, not MdiChildren, so the system-info
                    // window is found and closed even if it is not an MDI child.
                    EE_SystemInfo SystemInfo_d = Application.OpenForms.OfType<EE_SystemInfo>().FirstOrDefault();
                    if (SystemInfo_d != null)
                    {
                        SystemInfo_d.Close();
                    }
                    // The authority list is rebuilt from the stored User_Type, the same way as in
                    // the partial-login branch.
                    int codeAuthority = Convert.ToInt32(TmpFile.UsersInfo.Rows[0]["User_Type"]);
                    int[] pu_au = EE_CommonFunction.EE_GetAuthority(codeAuthority);
                    // The daily trade timer starts only when the authority list includes code 1 or
                    // 8.
                    IEnumerable<int> UAI = pu_au.Where(x => x == 1 || x == 8);
                    // UAI holds only 1s and 8s, so its first element is 1 or 8 whenever it is not
                    // empty. An empty list gives 0, and the timer is not started.
                    if (UAI.FirstOrDefault() == 1 || UAI.FirstOrDefault() == 8)
                    {
                        // This read uses the UTF-8 helper, while the other ini reads in this
                        // method use the default encoding.
                        IEnumerable<string> timer7M = EE_CommonFunction.EE_GetFileTOString_utf8("SystemData", "PELDALIX.ini");
                        string ac = timer7M.FirstOrDefault(x => x.IndexOf("DailyTradeTimeInterval") > -1);
                        // The value after the first '=' is used as the interval in seconds.
                        string[] Interval = ac.Split('=');
                        // The ini value is in seconds. For example, "60" gives a 60000 ms
                        // interval.
                        int a1 = Convert.ToInt32(Interval[1]) * 1000;
                        // The interval is set before Start, so the first tick already uses the ini
                        // value.
                        timer7.Interval = a1;
                        timer7.Start();
                    }
                }
                else if ((MsgType == "UL02" && EE_ReturnType == "2000"))
                {
                    // Code 2000 marks a first login. The connection is marked normal, but only
                    // password change is enabled below.
                    TmpFile.ConnectState = 2; // 連線正常
                    // UsersInfo is copied before EE_CloseForm and then re-imported, so the user
                    // row survives the forms closing.
                    DataTable bengin_dt = TmpFile.UsersInfo.Copy();
                    TmpFile.UsersInfo.Clear();
                    // EE_CloseForm runs between the clear and the re-import, and the user row is
                    // restored from the copy afterwards.
                    EE_CloseForm();
                    foreach (DataRow dr in bengin_dt.Rows)
                    {
                        TmpFile.UsersInfo.ImportRow(dr);
                    }
                    // The login menu item now shows the logout text, and EE_BtnControl then
                    // updates the buttons to match.
                    EE_Login.Text = "登出";
                    EE_BtnControl();
                    // F001 is loaded here, but F002 and F008 are not. The required 002 file is
                    // still downloaded below.
                    TmpFile.F001 = EE_CommonFunction.EE_Get001();

                    // The 002 file is the only required download on first login. Its failure logs
                    // out and exits, like the full-login branch.
                    EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", "002");
                    if (EE_FileGetFixrn != this.Name)
                    {
                        EE_CommonFunction.EE_MessageBoxShow("無法取得基本資料!請聯絡系統人員!" + Environment.NewLine + "程式即將關閉!", false, "E");
                        EE_LogoutAct();
                        EE_CloseAndExit();
                        return;
                    }
                    // First login: only password change and user maintenance are enabled. The
                    // trade and report menus are hidden or disabled.
                    EE_CommonFunction.EE_MessageBoxShow("請注意：本帳號為首次登入\r\n必須先變更密碼，才能正常使用！", false, "W");
                    // Deal search is both disabled and hidden. Transaction results are only
                    // disabled.
                    DealSearchS.Enabled = false;
                    DealSearchS.Visible = false;
                    EE_TransactionResult.Enabled = false;
                    // System maintenance and user maintenance are both enabled and made visible,
                    // so the user can reach password change.
                    SyatemMaintainS.Enabled = true;
                    SyatemMaintainS.Visible = true;
                    EE_UserMaintain.Enabled = true;
                    EE_UserMaintain.Visible = true;
                    Btn_TransactionResult.Enabled = false;
                    // The report-file menu is hidden but not disabled.
                    ReportFileS.Visible = false;
                    //公告
                    DataTable DT_030 = new EE_DT().DT030();
                    //設定 Marquee顯示公告字串
                    string Marquee = FormC1.Bulletin.EE_bulletin.EE_SetDatatableAndGetMarqueeStrign(DT_030);
                    // The bulletin steps here repeat the partial-login ones, so a first login also
                    // shows the marquee and any urgent bulletin.
                    if (!string.IsNullOrEmpty(Marquee))
                    {
                        EE_MarqueeRun(Marquee);
                    }

                    //處理 開啟公告->緊急公告
                    bool blForm = false;
                    foreach (DataRow dr in DT_030.Rows)
                    {
                        if (dr["type"] as string == "緊急公告")
                        {
                            blForm = true;
                            break;
                        }
                    }
                    if (blForm)
                    {
                        EE_bulletin bulletin = new EE_bulletin();
                        EE_OpenForm(bulletin);
                    }
                    // Marks user-maintenance mode before opening the form that changes the
                    // password.
                    TmpFile.usermain = true;
                    // The user-maintenance form opens after the bulletin window, so it ends up in
                    // front.
                    EE_UserMaintain FormAU = new EE_UserMaintain();
                    EE_OpenForm(FormAU);
                }
                else if ((MsgType == "UL02" && EE_ReturnType != "0000" && EE_ReturnType != "1000" && EE_ReturnType != "2000" && EE_ReturnType.Substring(0, 1) == "0"))//確認要登入訊息
                {
                    // This branch takes UL02 codes whose first digit is "0", other than 0000 and
                    // 2000, for example 0003. An empty code makes Substring throw, and the
                    // exception ends in the catch.
                    var childLogin = MdiChildren.OfType<EE_Login>().FirstOrDefault();
                    if (childLogin != null)
                    {
                        try
                        {
                            childLogin.EE_ComReturntime("0001", DateTime.Now.ToString());
                        }
                        catch { }
                    }

                    // Known codes map to fixed texts. Any other code gets its text from
                    // EE_GetErrorString in the default case.
                    switch (EE_ReturnType)
                    {
                        case "0001":
                            {
                                EE_FileGetFixrn = "程式版本不符" + "\r\n" + "請至櫃買市場業務宣導網站[portal.example]->" + "\r\n" + "電腦資訊/興櫃股票交易系統" + "\r\n" + "下載並更新程式!" + "\r\n" + "程式即將關閉，請使用新版程式執行!";
                                break;
                            }
                        case "0002":
                            {
                                EE_FileGetFixrn = "券商 ID 無效";
                                break;
                            }
                        case "0003":
                            {
                                EE_FileGetFixrn = "密碼錯誤,重試?";
                                break;
                            }
                        case "0004":
                            {
                                EE_FileGetFixrn = "帳號已被停用！請檢查帳號！";
                                break;
                            }
                        case "1001":
                            {
                                EE_FileGetFixrn = "此Version無法使用";
                                break;
                            }
                        case "1002":
                            {
                                EE_FileGetFixrn = "Broker ID無效";
                                break;
                            }
                        case "1003":
                            {
                                EE_FileGetFixrn = "User ID/Password無效";
                                break;
                            }
                        case "1004":
                            {
                                EE_FileGetFixrn = "Gateway 尚未 Login";
                                break;
                            }
                        case "1005":
                            {
                                EE_FileGetFixrn = "無法登入交易主機！[登入使用者已達上限]您僅能使用部分功能";
                                break;
                            }
                        case "1006":
                            {
                                EE_FileGetFixrn = "無權限使用此Gateway";
                                break;
                            }
                        case "1007":
                            {
                                EE_FileGetFixrn = "無權限登入此CS";
                                break;
                            }
                        case "1008":
                            {
                                EE_FileGetFixrn = "只有總公司使用者可以由虛擬券商登入";
                                break;
                            }
                        case "9999":
                            {
                                EE_FileGetFixrn = "系統錯誤";
                                break;
                            }
                        default:
                            {
                                EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                                break;
                            }
                    }
                    // For a wrong password, the logout happens first. DoEvents lets the screen
                    // update before the modal prompt, and timer8 then drives the retry.
                    if (EE_ReturnType != "0003")
                    {
                        EE_CommonFunction.EE_MessageBoxShow(EE_FileGetFixrn, false, "W");

                        // UsersInfoM is cleared on every failed login. A later reply that needs
                        // row 0 then finds no row.
                        UsersInfoM.Clear();
                        EE_LogoutAct();
                    }

                    else
                    {
                        UsersInfoM.Clear();
                        EE_LogoutAct();
                        Application.DoEvents();
                        EE_CommonFunction.EE_MessageBoxShow(this, "密碼錯誤,重試?", true, "W");
                        // timer8 starts only after the modal prompt closes.
                        timer8.Start();

                    }
                }
                else if ((MsgType == "UL02" && EE_ReturnType != "0000" && EE_ReturnType != "1000" && EE_ReturnType.Substring(0, 1) == "1"))//錯誤訊息
                {
                    // UL02 codes whose first digit is "1", other than 1000, land here. The error
                    // text always comes from EE_GetErrorString.
                    var childLogin = MdiChildren.OfType<EE_Login>().FirstOrDefault();
                    if (childLogin != null)
                    {
                        try
                        {
                            childLogin.EE_ComReturntime("0001", DateTime.Now.ToString());
                        }
                        catch { }
                    }

                    EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                    // The user row is cleared and logout runs before the error box is shown.
                    UsersInfoM.Clear();
                    EE_LogoutAct();
                    EE_CommonFunction.EE_MessageBoxShow(EE_FileGetFixrn, false, "E");
                }
                else if (MsgType == "UL99")
                {
                    // UL99 reloads the 017 stock data and logs the lost link. The menus are not
                    // changed in this branch.
                    EE_CommonFunction.EE_Get017();
                    TmpFile.TempLogData.EE_Add("U" + DateTime.Now.ToString("HH:mm:ss.fff"), "資訊伺服器 Linux Server 無法與TPEX主機連線，僅能使用部分功能", string.Empty);
                }
                else if (MsgType == "UC29")
                {
                    // UC29 and UC09 report back to the waiting request before the result is
                    // handled.
                    EE_ComReturntimetrade("0000", DateTime.Now.ToString());
                    // Any code other than "0000" is reported as having no data yet.
                    if (EE_ReturnType == "0000")
                    {
                        // check_Orders marks a download the user asked for. Only that kind shows
                        // message boxes. Automatic downloads just write to the log. The flag is
                        // reset either way.
                        if (check_Orders)
                        {
                            // The flag is cleared before the download starts, so an exception
                            // during the download still leaves it reset.
                            check_Orders = false;
                            EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                            // Daily reports use the "Report" download category. Reference files
                            // use "FILE".
                            EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                            if (EE_FileGetFixrn != this.Name)
                            {
                                EE_CommonFunction.EE_MessageBoxShow("檔案下載失敗", false, "E");
                            }
                            else
                            {
                                // The shown path joins DailyTradePath, which was read at partial
                                // login, with the fixed file name.
                                EE_FileGetFixid = TmpFile.DailyTradePath + "\\DailyTrades.dat";
                                EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 2);
                                EE_CommonFunction.EE_MessageBoxShow("下載 DailyTrades.dat" + Environment.NewLine + EE_FileGetFixid, false, "O");
                            }
                        }
                        else
                        {
                            // An automatic download runs the same steps as a user-requested one
                            // but writes only to the log.
                            EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                            EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                            if (EE_FileGetFixrn != this.Name)
                            {
                                TmpFile.TempLogData.EE_Add("L" + DateTime.Now.ToString("HH:mm:ss.fff"), "檔案下載失敗", string.Empty);
                            }
                            else
                            {
                                EE_FileGetFixid = TmpFile.DailyTradePath + "\\DailyTrades.dat";
                                EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 2);
                                // Successful automatic downloads log with a "B" prefix, and
                                // failures with "L".
                                TmpFile.TempLogData.EE_Add("B" + DateTime.Now.ToString("HH:mm:ss.fff"), "下載 DailyTrades.dat" + Environment.NewLine + EE_FileGetFixid, string.Empty);
                            }
                        }
                    }

                    else
                    {
                        // The user-requested case shows a warning. Otherwise the same no-data text
                        // is written only to the log.
                        if (check_Orders)
                        {
                            check_Orders = false;
                            EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                            EE_CommonFunction.EE_MessageBoxShow("下載 Daily Trades 回應「尚無資料」", false, "W");
                        }
                        else
                        {
                            EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                            TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "下載 Daily Trades 回應「尚無資料」", string.Empty);
                        }
                    }
                }
                else if (MsgType == "UC09")
                {
                    // UC09 reports back through EE_ComReturntimeorder, while UC29 uses
                    // EE_ComReturntimetrade.
                    EE_ComReturntimeorder("0000", DateTime.Now.ToString());
                    if (EE_ReturnType == "0000")
                    {
                        if (check_Orders)
                        {
                            check_Orders = false;
                            EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                            EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                            if (EE_FileGetFixrn != this.Name)
                            {
                                EE_CommonFunction.EE_MessageBoxShow("檔案下載失敗", false, "E");
                            }
                            else
                            {
                                // The path shown is DailyOrderPath joined with the fixed order
                                // file name.
                                EE_FileGetFixid = TmpFile.DailyOrderPath + "\\DailyOrders.dat";
                                EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 3);
                                EE_CommonFunction.EE_MessageBoxShow("下載委託 DailyOrders.dat" + Environment.NewLine + EE_FileGetFixid, false, "O");
                            }
                        }
                        else
                        {
                            EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                            EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                            if (EE_FileGetFixrn != this.Name)
                            {
                                TmpFile.TempLogData.EE_Add("L" + DateTime.Now.ToString("HH:mm:ss.fff"), "檔案下載失敗", string.Empty);
                            }
                            else
                            {
                                EE_FileGetFixid = TmpFile.DailyOrderPath + "\\DailyOrders.dat";
                                EE_CommonFunction.EE_ZipFileReports("DailyOrders_DailyTrades", 3);
                                TmpFile.TempLogData.EE_Add("B" + DateTime.Now.ToString("HH:mm:ss.fff"), "下載委託 DailyOrders.dat" + Environment.NewLine + EE_FileGetFixid, string.Empty);
                            }
                        }
                    }

                    else
                    {
                        if (check_Orders)
                        {
                            check_Orders = false;
                            EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                            EE_CommonFunction.EE_MessageBoxShow("下載 Daily Orders 回應「尚無資料」", false, "W");
                        }
                        else
                        {
                            EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                            TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), "下載 Daily Orders 回應「尚無資料」", string.Empty);
                        }
                    }
                }
                else if (MsgType == "UF22")
                {
                    // UF22 uses the same order callback as UC09 but ignores check_Orders, so it
                    // always shows message boxes.
                    EE_ComReturntimeorder("0000", DateTime.Now.ToString());
                    if (EE_ReturnType == "0000")
                    {
                        EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                        EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                        if (EE_FileGetFixrn != this.Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("檔案下載失敗", false, "E");
                        }
                        else
                        {
                            // Unlike UC09, the path shown is read from the ini again instead of
                            // from TmpFile.DailyOrderPath.
                            EE_FileGetFixid = EE_CommonFunction.EE_GetPeldalixIniValue("DailyOrderPath");
                            EE_CommonFunction.EE_MessageBoxShow("下載 DailyOrders.dat" + Environment.NewLine + EE_FileGetFixid, false, "O");
                        }
                    }

                    else
                    {
                        EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                        EE_CommonFunction.EE_MessageBoxShow(EE_FileGetFixrn, false, "E");

                    }
                }
                else if (MsgType == "UC21")
                {
                    if (EE_ReturnType == "0000")
                    {
                        // UC21 reads the file number with EE_TagValue and downloads it in the
                        // "FILE" category.
                        EE_FileGetBack = EE_CommonFunction.EE_TagValue(SMsg, "80008");
                        EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "FILE", EE_FileGetBack);
                        if (EE_FileGetFixrn != this.Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("UC21 下載失敗", false, "E");
                        }
                        else
                        {
                            // The user ID is quoted for DataTable.Select by doubling single
                            // quotes.
                            string temp_id = UsersInfoM.Rows[0]["ID"].ToString();
                            DataTable dt = EE_CommonFunction.EE_GetUsersdat();
                            // The select compares the whole ID. For example, O'Neil becomes
                            // 'O''Neil' inside the filter.
                            DataRow[] dr = dt.Select("ID = '" + temp_id.Replace("'", "''") + "'");
                            if (dr.Length > 0)
                            {
                                // Only the first matching row is used. No match leaves User_Number
                                // unchanged.
                                UsersInfoM.Rows[0]["User_Number"] = dr[0]["UserNumber"].ToString();
                            }
                        }
                    }
                }
                else if (MsgType == "UF13")
                {
                    if (EE_ReturnType == "0000")
                    {
                        // The three-character file number chooses which confirmation text is shown
                        // after the download.
                        EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                        EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "Report", EE_FileGetBack);
                        if (EE_FileGetFixrn != this.Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("檔案下載失敗", false, "E");
                        }
                        else
                        {
                            // Report 105 holds today's quote details and 106 holds today's
                            // received orders. Other report numbers show no message.
                            if (EE_FileGetBack == "105")
                            {
                                // The shown path is the SystemData folder, today's date as
                                // yyyyMMdd, then the fixed file suffix.
                                EE_CommonFunction.EE_MessageBoxShow("下載「今天的報價明細資料」存檔" + Environment.NewLine + EE_CommonFunction.EE_GetPath("SystemData") + DateTime.Now.ToString("yyyyMMdd") + "-RcvQuotesHistory.txt", false, "O");
                            }
                            else if (EE_FileGetBack == "106")
                            {
                                EE_CommonFunction.EE_MessageBoxShow("下載「今天收到的委託單明細」存檔" + Environment.NewLine + EE_CommonFunction.EE_GetPath("SystemData") + DateTime.Now.ToString("yyyyMMdd") + "-RcvOrdersHistory.txt", false, "O");
                            }
                        }
                    }

                    else
                    {
                        EE_FileGetFixrn = EE_CommonFunction.EE_GetErrorString(MsgType, EE_ReturnType);
                        EE_CommonFunction.EE_MessageBoxShow(EE_FileGetFixrn, false, "E");

                    }
                }
                else if (MsgType == "UC67")
                {
                    // UC67 is applied directly only after the UC69 control price file has loaded
                    // (uc04re 0). Until then it is kept in myAryBack.
                    if (uc04re == 0)
                    {
                        // UC67 carries the stock, a control price and a time from tag 81035. All
                        // three are passed to the update methods.
                        string Stock_ID = EE_CommonFunction.EE_TagValue(SMsg, "55");
                        string Stock_Price = EE_CommonFunction.EE_TagValue(SMsg, "44");
                        string VonterTime = EE_CommonFunction.EE_TagValue(SMsg, "81035");
                        DataTable dt = TmpFile.DT_036;
                        DataTable dt2 = TmpFile.DT_Market;
                        EE_GetC67Upd(dt, Stock_ID, Stock_Price, VonterTime);
                        EE_GetC67Upd(dt2, Stock_ID, Stock_Price, VonterTime);
                        // Both market tables and the control price table are updated from the same
                        // values.
                        EE_CommonFunction.EE_UpdateDTcrtPrice(Stock_ID, Stock_Price, VonterTime);
                    }
                    else
                    {
                        // Only the raw message is stored, without the type, and addar later
                        // receives it as it is.
                        myAryBack.Add(SMsg);
                    }
                }
                else if (MsgType == "UC69")
                {

                    //控管基準價更檔
                    if (EE_ReturnType == "0000")
                    {
                        // The file number is taken by a fixed-width Substring after "80008", and
                        // the file is downloaded in the "File" category.
                        EE_FileGetBack = SMsg.Substring(SMsg.IndexOf("80008") + 6, 3);
                        EE_FileGetFixrn = application.EE_FileDownload(this.Name, "sent", "File", EE_FileGetBack);

                        if (EE_FileGetFixrn != this.Name)
                        {
                            EE_CommonFunction.EE_MessageBoxShow("控管基準價檔案下載失敗", false, "E");


                        }
                        else
                        {
                            // EE_SetDTcrtPrice builds the control price table from the downloaded
                            // file before any buffered UC67 is replayed.
                            EE_CommonFunction.EE_SetDTcrtPrice(EE_FileGetBack);
                            // Buffered UC67 messages are replayed in arrival order on top of the
                            // new control price table before buffering is switched off.
                            if (myAryBack.Count > 0)
                            {
                                for (int i = 0; i < myAryBack.Count; i++)//從池子中擷取資料，進行UC67壓碼
                                {
                                    // Replay goes by index from the oldest entry, and each message
                                    // text is passed to addar.
                                    addar(myAryBack[i].ToString());
                                }

                            }
                            // Buffering is switched off only after a successful download, so UC67
                            // messages that arrive after a failure stay buffered.
                            uc04re = 0;
                            myAryBack = new ArrayList();
                            // The log records how many rows the control price table holds after
                            // the load and replay.
                            string d = $"ControlPriceCenter:建立TControlPrice default完成，數量為:{ TmpFile.DT_ctrlPric.Rows.Count}";
                            TmpFile.TempLogData.EE_Add(DateTime.Now.ToString("HH:mm:ss.fff"), d, string.Empty);
                            //委託買賣0代表無控管價格; 開盤前行情沒有控管價格表，不停盤
                            var Chk_036= TmpFile.DT_036.AsEnumerable().Where(x => EE_CommonFunction.EE_ConvertInt(x["Control_Price"] as string) == 0);
                            // If more than two 036 rows still have a zero control price and the
                            // 036 file exists, the table is reloaded. A zero price means no
                            // control price.
                            if (Chk_036.Count() > 2 && EE_CommonFunction.EE_FileExists("DownLoad", "036"))
                            {
                                // DT_036 is replaced as a whole from the existing 036 file, so
                                // earlier changes to its rows are replaced by the file's content.
                                TmpFile.DT_036 = EE_CommonFunction.EE_GetDT036();
                            }
                        }
                    }

                }
                else if (MsgType == "UC72")//冷門股
                {
                    // UC72 carries the stock, an estimated upper and lower price limit, and a
                    // reason code.
                    string Stock_ID = EE_CommonFunction.EE_TagValue(SMsg, "55");
                    string EstimatedPriceUpperLimit = EE_CommonFunction.EE_TagValue(SMsg, "81050");
                    string EstimatedPriceLowerLimit = EE_CommonFunction.EE_TagValue(SMsg, "81051");
                    string ReasonCode = EE_CommonFunction.EE_TagValue(SMsg, "58");
                    DataTable dt036 = TmpFile.DT_036;
                    DataTable dt2 = TmpFile.DT_Market;
                    // The stock is marked cold whatever the reason code. Only "C" or "S" removes
                    // the alert from an open quotation window.
                    TmpFile.coldstockid.Add(Stock_ID);
                    // Both tables receive the limits and the reason code. The same arguments go to
                    // each call.
                    EE_GetC72Upd(dt036, Stock_ID, EstimatedPriceUpperLimit, EstimatedPriceLowerLimit, ReasonCode);
                    EE_GetC72Upd(dt2, Stock_ID, EstimatedPriceUpperLimit, EstimatedPriceLowerLimit, ReasonCode);

                    //Alert勾稽已開啟的委託報價
                    EE_Quotation quotation = MdiChildren.OfType<EE_Quotation>().FirstOrDefault();
                    if (quotation != null)
                    {
                        if (ReasonCode == "C" || ReasonCode == "S")//冷門股
                        {
                            quotation.EE_RemoveColdStockidAlert(Stock_ID);
                        }
                    }
                    if (uc04market == 1)
                    {
                        // Like the other market notices, UC72 is kept in the market pool only
                        // while uc04market is 1.
                        myAryBackMarket.Add(MsgType + SMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Set only during the post-login clock step, so this extra log line appears only
                // when that step throws.
                if (Chk_CloseTime == 1)//第一次登入交易主機，時間對時失敗
                {
                    TmpFile.TempLogData.EE_Add("K" + DateTime.Now.ToString("HH:mm:ss.fff"), "對時失敗!!", string.Empty);
                }
                // Every failure is passed with the form name to EE_ErrorMessage, whichever branch
                // threw it.
                EE_CommonFunction.EE_ErrorMessage(this.Name, ex);
            }
        }
    }
}
