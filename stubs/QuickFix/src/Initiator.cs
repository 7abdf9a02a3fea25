// Stand-in for QuickFIX/n's IApplication and initiator session (Session.SendToTarget, IsLoggedOn, Logout): TCP connect, logon, heartbeats and test requests, sequence numbers with resend requests, BodyLength and CheckSum, and dispatch to the application.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuickFix.Fields;

namespace QuickFix
{
    public interface IApplication
    {
        void ToAdmin(Message in_message, SessionID in_sessionID);
        void FromAdmin(Message in_message, SessionID in_sessionID);
        void ToApp(Message in_message, SessionID in_sessionID);
        void FromApp(Message in_message, SessionID in_sessionID);
        void OnCreate(SessionID in_sessionID);
        void OnLogout(SessionID in_sessionID);
        void OnLogon(SessionID in_sessionID);
    }

    public class SessionNotFound : QuickFIXException
    {
        public SessionNotFound(SessionID in_sessionID) : base("Session Not Found: " + in_sessionID) { }
    }

    public partial class Session : IDisposable
    {
        // The wire text is UTF-8, as the real QuickFIX/n writes it; BodyLength and CheckSum count its bytes.
        private static readonly Encoding g_encoding = Encoding.UTF8;
        private static readonly HashSet<string> g_adminTypes = new HashSet<string> { "0", "1", "2", "3", "4", "5", "A" };
        private static readonly int[] g_headerOrder = { 35, 49, 56, 34, 52, 43, 97, 122, 115, 128, 50, 57, 116, 129, 142, 143, 144, 145, 369 };

        private readonly object m_sync = new object();
        private readonly SortedDictionary<int, Message> m_queued = new SortedDictionary<int, Message>();
        private readonly IApplication m_app;
        private readonly IMessageStore m_store;
        private readonly Dictionary m_settings;
        private ILog m_log;
        private Socket m_socket;
        private byte[] m_buffer = new byte[0];
        private DateTime m_lastSent, m_lastReceived, m_logonSent, m_logoutSent;
        private bool m_testRequestSent, m_resendRequested, m_stopping;

        internal Session(IApplication in_app, IMessageStoreFactory in_storeFactory, SessionID in_sessionID, Dictionary in_settings, ILogFactory in_logFactory)
            : this(in_sessionID, null, null)
        {
            m_app = in_app;
            m_settings = in_settings;
            m_store = in_storeFactory.Create(in_sessionID);
            m_log = in_logFactory != null ? in_logFactory.Create(in_sessionID) : new CompositeLog(new ILog[0]);
            // 010's debug log (QuickFix.OZDebugLog.dll references this assembly, so it is found by name when it is loaded).
            Type hook = Type.GetType("QuickFix.OZDebugLogHookUtil, QuickFix.OZDebugLog");
            if (hook != null)
                m_log = (ILog)hook.GetMethod("Hook").Invoke(null, new object[] { m_log, in_sessionID });
            // A missing HeartBtInt falls back to 30 here; QuickFIX/n requires HeartBtInt for an
            // initiator session and fails with a configuration error when it is absent.
            HeartBtInt = in_settings.Has("HeartBtInt") ? in_settings.GetInt("HeartBtInt") : 30;
            m_app.OnCreate(in_sessionID);
        }

        public bool IsLoggedOn { get; private set; }
        public int HeartBtInt { get; private set; }

        /// <summary>Throws SessionNotFound when no session has that ID; false when it is not logged on.</summary>
        public static bool SendToTarget(Message in_message, SessionID in_sessionID)
        {
            Session session = LookupSession(in_sessionID);
            if (session == null)
                throw new SessionNotFound(in_sessionID);
            return session.Send(in_message);
        }

        public bool Send(Message in_message)
        {
            lock (m_sync)
                return IsLoggedOn && SendRaw(in_message, 0);
        }

        public void Logout() { Logout(null); }

        public void Logout(string in_reason)
        {
            lock (m_sync)
                if (IsLoggedOn && m_logoutSent == DateTime.MinValue)
                    SendLogout(in_reason);
        }

        /// <summary>Connects to SocketConnectHost:SocketConnectPort and keeps the session up, reconnecting every ReconnectInterval seconds, until Stop.</summary>
        internal void Run()
        {
            // Run never reads StartTime, EndTime or NonStopSession and connects at once, whatever
            // the hour; QuickFIX/n requires StartTime and EndTime unless NonStopSession is set,
            // and connects only inside the configured session time.
            int reconnect = m_settings.Has("ReconnectInterval") ? m_settings.GetInt("ReconnectInterval") : 30;
            while (!m_stopping)
            {
                try
                {
                    var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(m_settings.GetString("SocketConnectHost"), m_settings.GetInt("SocketConnectPort"));
                    lock (m_sync)
                    {
                        m_socket = socket;
                        m_buffer = new byte[0];
                        m_logoutSent = DateTime.MinValue;
                        m_log.OnEvent("Connection succeeded");
                        if (m_settings.Has("ResetOnLogon") && m_settings.GetBool("ResetOnLogon"))
                            m_store.Reset();
                        var logon = new Message();
                        logon.Header.SetField(new MsgType("A"));
                        logon.SetField(new StringField(98, "0"));
                        logon.SetField(new StringField(108, HeartBtInt.ToString()));
                        if (m_settings.Has("ResetOnLogon") && m_settings.GetBool("ResetOnLogon"))
                            logon.SetField(new StringField(141, "Y"));
                        m_logonSent = DateTime.UtcNow;
                        SendRaw(logon, 0);
                    }
                    var chunk = new byte[8192];
                    while (m_socket != null)
                    {
                        if (socket.Poll(200000, SelectMode.SelectRead))
                        {
                            int count = socket.Receive(chunk);
                            if (count == 0)
                                throw new SocketException((int)SocketError.ConnectionReset);
                            lock (m_sync)
                            {
                                Array.Resize(ref m_buffer, m_buffer.Length + count);
                                Array.Copy(chunk, 0, m_buffer, m_buffer.Length - count, count);
                                for (string text = NextFrame(); text != null && m_socket != null; text = NextFrame())
                                    OnFrame(text);
                            }
                        }
                        lock (m_sync)
                            OnTimer();
                    }
                }
                catch (Exception e)
                {
                    m_log.OnEvent("Connection failed: " + e.Message);
                }
                lock (m_sync)
                    Disconnect();
                for (int i = 0; i < reconnect * 10 && !m_stopping; ++i)
                    Thread.Sleep(100);
            }
        }

        internal void Stop()
        {
            m_stopping = true;
            lock (m_sync)
                Disconnect();
        }

        public void Dispose()
        {
            Stop();
            lock (g_sessions)
                if (g_sessions.ContainsKey(SessionID) && g_sessions[SessionID] == this)
                    g_sessions.Remove(SessionID);
        }

        private void Disconnect()
        {
            if (m_socket == null)
                return;
            m_socket.Close();
            m_socket = null;
            m_queued.Clear();
            m_resendRequested = m_testRequestSent = false;
            m_log.OnEvent("Disconnected");
            if (IsLoggedOn)
            {
                IsLoggedOn = false;
                m_app.OnLogout(SessionID);
            }
        }

        /// <summary>Cuts the next whole message off the buffer; null until one has arrived. A message with a wrong CheckSum is logged and dropped.</summary>
        private string NextFrame()
        {
            while (true)
            {
                string head = Encoding.ASCII.GetString(m_buffer, 0, Math.Min(m_buffer.Length, 64));
                int lengthStart = head.IndexOf(Message.SOH + "9=");
                int lengthEnd = lengthStart < 0 ? -1 : head.IndexOf(Message.SOH, lengthStart + 1);
                if (lengthEnd < 0)
                    return null;
                int total = lengthEnd + 1 + int.Parse(head.Substring(lengthStart + 3, lengthEnd - lengthStart - 3)) + 7;
                if (m_buffer.Length < total)
                    return null;
                string text = g_encoding.GetString(m_buffer, 0, total);
                bool valid = Encoding.ASCII.GetString(m_buffer, total - 7, 7) == "10=" + CheckSum(m_buffer, total - 7) + Message.SOH;
                m_buffer = m_buffer.Length == total ? new byte[0] : new List<byte>(m_buffer).GetRange(total, m_buffer.Length - total).ToArray();
                m_log.OnIncoming(text);
                if (valid)
                    return text;
                m_log.OnEvent("Invalid message (CheckSum): " + text);
            }
        }

        private static string CheckSum(byte[] in_bytes, int in_count)
        {
            int sum = 0;
            for (int i = 0; i < in_count; ++i)
                sum += in_bytes[i];
            return (sum % 256).ToString("000");
        }

        private void OnFrame(string in_text)
        {
            m_lastReceived = DateTime.UtcNow;
            m_testRequestSent = false;
            var message = new Message(in_text, null, null, false);
            string type = message.Header.GetField(Tags.MsgType);
            int seq = int.Parse(message.Header.GetField(Tags.MsgSeqNum));
            if (!IsLoggedOn && type != "A")
            {
                m_log.OnEvent("Received " + type + " before logon");
                Disconnect();
                return;
            }
            if (type == "A" && Field(message, 141) == "Y")
                m_store.NextTargetMsgSeqNum = 1;
            int expected = m_store.NextTargetMsgSeqNum;
            if (type == "4" && Field(message, 123) != "Y")
            {
                m_store.NextTargetMsgSeqNum = int.Parse(message.GetField(36));
                return;
            }
            if (seq < expected)
            {
                if (Field(message.Header, 43) == "Y")
                    return;
                SendLogout("MsgSeqNum too low, expecting " + expected + " but received " + seq);
                Disconnect();
                return;
            }
            if (seq > expected)
            {
                if (type != "A")
                    m_queued[seq] = message;
                if (!m_resendRequested)
                {
                    var resend = new Message();
                    resend.Header.SetField(new MsgType("2"));
                    resend.SetField(new StringField(7, expected.ToString()));
                    resend.SetField(new StringField(16, "0"));
                    SendRaw(resend, 0);
                    m_resendRequested = true;
                }
                if (type != "A")
                    return;
            }
            Process(message, type, seq == expected);
            while (m_socket != null && m_queued.ContainsKey(m_store.NextTargetMsgSeqNum))
            {
                Message next = m_queued[m_store.NextTargetMsgSeqNum];
                m_queued.Remove(m_store.NextTargetMsgSeqNum);
                Process(next, next.Header.GetField(Tags.MsgType), true);
            }
            if (m_queued.Count == 0)
                m_resendRequested = false;
        }

        /// <summary>A logon that came too early (in_inOrder false) is taken without moving the expected sequence number.</summary>
        private void Process(Message in_message, string in_type, bool in_inOrder)
        {
            if (in_inOrder)
                m_store.NextTargetMsgSeqNum = in_type == "4" ? int.Parse(in_message.GetField(36)) : m_store.NextTargetMsgSeqNum + 1;
            try
            {
                if (g_adminTypes.Contains(in_type))
                    m_app.FromAdmin(in_message, SessionID);
                else
                    m_app.FromApp(in_message, SessionID);
            }
            catch (Exception e)
            {
                m_log.OnEvent("Application failed on " + in_type + ": " + e);
            }
            if (in_type == "A" && !IsLoggedOn)
            {
                HeartBtInt = int.Parse(in_message.GetField(108));
                IsLoggedOn = true;
                m_log.OnEvent("Received logon");
                m_app.OnLogon(SessionID);
            }
            else if (in_type == "1")
            {
                var heartbeat = new Message();
                heartbeat.Header.SetField(new MsgType("0"));
                heartbeat.SetField(new StringField(112, in_message.GetField(112)));
                SendRaw(heartbeat, 0);
            }
            else if (in_type == "2")
            {
                // Nothing is kept for resending: the asked-for range is filled with a gap fill.
                var gapFill = new Message();
                gapFill.Header.SetField(new MsgType("4"));
                gapFill.Header.SetField(new StringField(43, "Y"));
                gapFill.Header.SetField(new StringField(122, DateTime.UtcNow.ToString("yyyyMMdd-HH:mm:ss.fff")));
                gapFill.SetField(new StringField(123, "Y"));
                gapFill.SetField(new StringField(36, m_store.NextSenderMsgSeqNum.ToString()));
                SendRaw(gapFill, int.Parse(in_message.GetField(7)));
            }
            else if (in_type == "5")
            {
                m_log.OnEvent("Received logout");
                if (m_logoutSent == DateTime.MinValue)
                    SendLogout(null);
                Disconnect();
            }
        }

        private void OnTimer()
        {
            if (m_socket == null)
                return;
            DateTime now = DateTime.UtcNow;
            if (!IsLoggedOn)
            {
                // The 10 s logon wait here and the 2 s logout wait below are fixed; QuickFIX/n
                // takes them from the LogonTimeout and LogoutTimeout settings, whose defaults are
                // 10 and 2 seconds.
                if ((now - m_logonSent).TotalSeconds > 10)
                {
                    m_log.OnEvent("Timed out waiting for logon response");
                    Disconnect();
                }
            }
            else if (m_logoutSent != DateTime.MinValue && (now - m_logoutSent).TotalSeconds > 2)
            {
                m_log.OnEvent("Timed out waiting for logout response");
                Disconnect();
            }
            else if ((now - m_lastReceived).TotalSeconds >= 2.4 * HeartBtInt)
            {
                m_log.OnEvent("Timed out waiting for heartbeat");
                Disconnect();
            }
            else if (!m_testRequestSent && (now - m_lastReceived).TotalSeconds >= 1.2 * HeartBtInt)
            {
                var testRequest = new Message();
                testRequest.Header.SetField(new MsgType("1"));
                testRequest.SetField(new StringField(112, "TEST"));
                SendRaw(testRequest, 0);
                m_testRequestSent = true;
            }
            else if ((now - m_lastSent).TotalSeconds >= HeartBtInt)
            {
                var heartbeat = new Message();
                heartbeat.Header.SetField(new MsgType("0"));
                SendRaw(heartbeat, 0);
            }
        }

        private void SendLogout(string in_reason)
        {
            var logout = new Message();
            logout.Header.SetField(new MsgType("5"));
            if (in_reason != null)
                logout.SetField(new StringField(58, in_reason));
            m_logoutSent = DateTime.UtcNow;
            SendRaw(logout, 0);
        }

        private static string Field(FieldMap in_map, int in_tag) { return in_map.IsSetField(in_tag) ? in_map.GetField(in_tag) : null; }

        /// <summary>
        /// Fills in the session's header (in_seq 0 takes the next sequence number), lets the
        /// application see the message, and writes it with BodyLength and CheckSum.
        /// </summary>
        private bool SendRaw(Message in_message, int in_seq)
        {
            if (m_socket == null)
                return false;
            string type = in_message.Header.GetField(Tags.MsgType);
            in_message.Header.SetField(new StringField(Tags.SenderCompID, SessionID.SenderCompID));
            in_message.Header.SetField(new StringField(Tags.TargetCompID, SessionID.TargetCompID));
            in_message.Header.SetField(new StringField(Tags.MsgSeqNum, (in_seq > 0 ? in_seq : m_store.NextSenderMsgSeqNum).ToString()));
            in_message.Header.SetField(new StringField(Tags.SendingTime, DateTime.UtcNow.ToString("yyyyMMdd-HH:mm:ss.fff")));
            if (g_adminTypes.Contains(type))
                m_app.ToAdmin(in_message, SessionID);
            else
                m_app.ToApp(in_message, SessionID);

            var fields = new List<string>(in_message.ToString().Split(Message.SOH));
            var body = new StringBuilder();
            foreach (int tag in g_headerOrder)
                body.Append(fields.Find(f => f.StartsWith(tag + "=")) is string f2 ? f2 + Message.SOH : "");
            foreach (string f in fields)
            {
                int eq = f.IndexOf('=');
                int tag;
                if (eq > 0 && int.TryParse(f.Substring(0, eq), out tag) && tag != 8 && tag != 9 && tag != 10 && Array.IndexOf(g_headerOrder, tag) < 0)
                    body.Append(f).Append(Message.SOH);
            }
            string head = "8=" + SessionID.BeginString + Message.SOH + "9=" + g_encoding.GetByteCount(body.ToString()) + Message.SOH;
            byte[] bytes = g_encoding.GetBytes(head + body);
            string text = head + body + "10=" + CheckSum(bytes, bytes.Length) + Message.SOH;
            try
            {
                m_socket.Send(g_encoding.GetBytes(text));
            }
            catch (SocketException e)
            {
                m_log.OnEvent("Send failed: " + e.Message);
                Disconnect();
                return false;
            }
            if (in_seq == 0)
                m_store.NextSenderMsgSeqNum++;
            m_lastSent = DateTime.UtcNow;
            m_log.OnOutgoing(text);
            return true;
        }
    }
}

namespace QuickFix.Transport
{
    /// <summary>Runs one thread per [SESSION] of the settings.</summary>
    public class SocketInitiator : IDisposable
    {
        private readonly List<Session> m_sessions = new List<Session>();
        private readonly List<Thread> m_threads = new List<Thread>();

        public SocketInitiator(IApplication in_app, IMessageStoreFactory in_storeFactory, SessionSettings in_settings, ILogFactory in_logFactory)
        {
            foreach (SessionID id in in_settings.GetSessions())
                m_sessions.Add(new Session(in_app, in_storeFactory, id, in_settings.Get(id), in_logFactory));
            IsStopped = true;
        }

        public bool IsStopped { get; private set; }

        public bool IsLoggedOn { get { return m_sessions.Exists(s => s.IsLoggedOn); } }

        public void Start()
        {
            IsStopped = false;
            foreach (Session session in m_sessions)
            {
                var thread = new Thread(session.Run) { IsBackground = true };
                m_threads.Add(thread);
                thread.Start();
            }
        }

        /// <summary>Logs out the sessions that are logged on and waits up to 10 s for the replies, then disconnects.</summary>
        public void Stop()
        {
            if (IsStopped)
                return;
            foreach (Session session in m_sessions)
                session.Logout();
            for (int i = 0; i < 100 && IsLoggedOn; ++i)
                Thread.Sleep(100);
            foreach (Session session in m_sessions)
                session.Dispose();
            foreach (Thread thread in m_threads)
                thread.Join();
            m_threads.Clear();
            IsStopped = true;
        }

        public void Dispose() { Stop(); }
    }
}
