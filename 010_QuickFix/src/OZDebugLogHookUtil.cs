/*
 * Adds a second log to each session's log through a process-wide factory that can be set at any
 * time. Hook wraps the given log and a new log from that factory in a CompositeLog, or returns the
 * given log unchanged when no factory is set.
 */
using System.IO;
using System.IO.Compression;

namespace QuickFix
{
    /// <summary>
    /// 用于为某个 FIXtity 连接创建一个额外的 Debug Log 文件。
    /// </summary>
    public class OZDebugLogHookUtil
    {
        /// <summary>
        /// Lock object shared by the setter and Hook, so replacing the factory cannot interleave
        /// with a session's check and Create call.
        /// </summary>
        static private object sync_ = new object();
        static private ILogFactory debugLogFactory_ = null;

        static public ILogFactory DebugLogFactory
        {
            get
            {
                return debugLogFactory_;
            }

            set
            {
                lock (sync_)
                {
                    debugLogFactory_ = value;
                }
            }
        }

        static public ILog Hook( ILog originalLog, SessionID sessionID)
        {
            ILog result_log = originalLog;
            lock (sync_)
            {
                // The check and the Create call both happen under the same lock, so a factory
                // cleared at the same moment is never used after the check.
                if (debugLogFactory_ != null)
                {
                    // 创建一个新的 ILog 对象，会同时从属个这个对象和宿主的 origianlLog 对象。
                    result_log = new CompositeLog(new ILog[] { originalLog, debugLogFactory_.Create(sessionID) });
                }
            }
            // With no factory set, this is the same originalLog object that was passed in.
            return result_log;
        }
    }
}
