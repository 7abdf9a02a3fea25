// Stand-in for QuickFIX/n's message stores (sequence numbers in memory or in FileStorePath) and FileLogFactory (message and event logs in FileLogPath).
using System;
using System.IO;

namespace QuickFix
{
    /// <summary>
    /// Keeps only sequence numbers; QuickFIX/n's IMessageStore also stores sent messages for
    /// resending and a creation time.
    /// </summary>
    public interface IMessageStore
    {
        int NextSenderMsgSeqNum { get; set; }
        int NextTargetMsgSeqNum { get; set; }
        void Reset();
    }

    public interface IMessageStoreFactory
    {
        IMessageStore Create(SessionID in_sessionID);
    }

    public class MemoryStore : IMessageStore
    {
        private int m_sender = 1, m_target = 1;

        public int NextSenderMsgSeqNum { get { return m_sender; } set { m_sender = value; Save(); } }
        public int NextTargetMsgSeqNum { get { return m_target; } set { m_target = value; Save(); } }
        public void Reset() { m_sender = 1; NextTargetMsgSeqNum = 1; }
        protected virtual void Save() { }
    }

    /// <summary>Keeps "sender : target" next sequence numbers in a .seqnums file, so they survive a restart.</summary>
    public class FileStore : MemoryStore
    {
        private readonly string m_file;

        /// <summary>
        /// Writes only the .seqnums file; QuickFIX/n's FileStore also keeps .body, .header and
        /// .session files.
        /// </summary>
        public FileStore(string in_path, SessionID in_sessionID)
        {
            Directory.CreateDirectory(in_path);
            m_file = Path.Combine(in_path, FileLog.Prefix(in_sessionID) + ".seqnums");
            if (!File.Exists(m_file))
                return;
            string[] parts = File.ReadAllText(m_file).Split(':');
            NextSenderMsgSeqNum = int.Parse(parts[0]);
            NextTargetMsgSeqNum = int.Parse(parts[1]);
        }

        protected override void Save()
        {
            if (m_file != null)
                File.WriteAllText(m_file, NextSenderMsgSeqNum + " : " + NextTargetMsgSeqNum);
        }
    }

    public class FileStoreFactory : IMessageStoreFactory
    {
        private readonly SessionSettings m_settings;
        public FileStoreFactory(SessionSettings in_settings) { m_settings = in_settings; }
        public IMessageStore Create(SessionID in_sessionID) { return new FileStore(m_settings.Get(in_sessionID).GetString("FileStorePath"), in_sessionID); }
    }

    /// <summary>Appends messages to &lt;prefix&gt;.messages.current.log and events to &lt;prefix&gt;.event.current.log.</summary>
    public class FileLog : ILog
    {
        private readonly string m_messages, m_events;

        public FileLog(string in_path, SessionID in_sessionID)
        {
            Directory.CreateDirectory(in_path);
            m_messages = Path.Combine(in_path, Prefix(in_sessionID) + ".messages.current.log");
            m_events = Path.Combine(in_path, Prefix(in_sessionID) + ".event.current.log");
        }

        internal static string Prefix(SessionID in_sessionID)
        {
            return in_sessionID.BeginString + "-" + in_sessionID.SenderCompID + "-" + in_sessionID.TargetCompID;
        }

        private void Write(string in_file, string in_text)
        {
            lock (this)
                File.AppendAllText(in_file, DateTime.UtcNow.ToString("yyyyMMdd-HH:mm:ss.fff") + " : " + in_text + Environment.NewLine);
        }

        public void Clear() { File.Delete(m_messages); File.Delete(m_events); }
        public void OnIncoming(string in_msg) { Write(m_messages, in_msg); }
        public void OnOutgoing(string in_msg) { Write(m_messages, in_msg); }
        public void OnEvent(string in_text) { Write(m_events, in_text); }
        public void Dispose() { }
    }

    public class FileLogFactory : ILogFactory
    {
        private readonly SessionSettings m_settings;
        public FileLogFactory(SessionSettings in_settings) { m_settings = in_settings; }
        public ILog Create(SessionID in_sessionID) { return new FileLog(m_settings.Get(in_sessionID).GetString("FileLogPath"), in_sessionID); }
    }
}
