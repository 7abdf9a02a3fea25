// Stand-in for QuickFIX/n's Session, SessionID and logs (ILog, ILogFactory, CompositeLog): sessions are registered by their ID with their dictionaries.
using System;
using System.Collections.Generic;

namespace QuickFix
{
    /// <summary>
    /// Holds only BeginString, SenderCompID and TargetCompID; QuickFIX/n's SessionID also carries
    /// sub and location IDs and a session qualifier, which take part in its equality.
    /// </summary>
    public class SessionID
    {
        public SessionID(string in_beginString, string in_senderCompID, string in_targetCompID)
        {
            BeginString = in_beginString;
            SenderCompID = in_senderCompID;
            TargetCompID = in_targetCompID;
        }

        public string BeginString { get; private set; }
        public string SenderCompID { get; private set; }
        public string TargetCompID { get; private set; }

        public override string ToString() { return BeginString + ":" + SenderCompID + "->" + TargetCompID; }
        public override bool Equals(object in_other) { return in_other is SessionID && in_other.ToString() == ToString(); }
        public override int GetHashCode() { return ToString().GetHashCode(); }
    }

    public partial class Session
    {
        private static readonly Dictionary<SessionID, Session> g_sessions = new Dictionary<SessionID, Session>();

        /// <summary>Registers the session so LookupSession finds it.</summary>
        public Session(SessionID in_sessionID, DataDictionary.DataDictionary in_sessionDD, DataDictionary.DataDictionary in_appDD)
        {
            SessionID = in_sessionID;
            SessionDataDictionary = in_sessionDD;
            ApplicationDataDictionary = in_appDD;
            lock (g_sessions)
                g_sessions[in_sessionID] = this;
        }

        public SessionID SessionID { get; private set; }
        public DataDictionary.DataDictionary SessionDataDictionary { get; private set; }
        public DataDictionary.DataDictionary ApplicationDataDictionary { get; private set; }

        /// <summary>Null when no session with that ID exists.</summary>
        public static Session LookupSession(SessionID in_sessionID)
        {
            lock (g_sessions)
            {
                Session session;
                return g_sessions.TryGetValue(in_sessionID, out session) ? session : null;
            }
        }
    }

    public interface ILog : IDisposable
    {
        void Clear();
        void OnIncoming(string in_msg);
        void OnOutgoing(string in_msg);
        void OnEvent(string in_text);
    }

    public interface ILogFactory
    {
        ILog Create(SessionID in_sessionID);
    }

    /// <summary>Hands every entry to each of its logs in turn.</summary>
    public class CompositeLog : ILog
    {
        private readonly ILog[] m_logs;

        public CompositeLog(ILog[] in_logs) { m_logs = in_logs; }

        public void Clear() { foreach (ILog log in m_logs) log.Clear(); }
        public void OnIncoming(string in_msg) { foreach (ILog log in m_logs) log.OnIncoming(in_msg); }
        public void OnOutgoing(string in_msg) { foreach (ILog log in m_logs) log.OnOutgoing(in_msg); }
        public void OnEvent(string in_text) { foreach (ILog log in m_logs) log.OnEvent(in_text); }
        public void Dispose() { foreach (ILog log in m_logs) log.Dispose(); }
    }
}
