/*
 * Checks OZDebugLogHookUtil.Hook. When a factory is set in the static DebugLogFactory, the
 * returned log sends every entry both to the original log and to one the factory made for the
 * session. When none is set, the original log comes back unchanged. Two in-memory ILog classes
 * record entries with a direction prefix so that both copies can be compared.
 */
using System.Collections.Generic;
using QuickFix;
using Xunit;

namespace ElraTec.Tests
{
    public class DebugLogHookTests
    {
        private class MemoryLog : ILog
        {
            public readonly List<string> Entries = new List<string>();
            public void Clear() { Entries.Clear(); }
            public void OnIncoming(string in_msg) { Entries.Add("in " + in_msg); }
            public void OnOutgoing(string in_msg) { Entries.Add("out " + in_msg); }
            public void OnEvent(string in_text) { Entries.Add("event " + in_text); }
            public void Dispose() { }
        }

        private class MemoryLogFactory : ILogFactory
        {
            public readonly Dictionary<SessionID, MemoryLog> Logs = new Dictionary<SessionID, MemoryLog>();
            /// <summary>
            /// Stores each created log under its session; a second Create for the same session
            /// replaces the first.
            /// </summary>
            public ILog Create(SessionID in_sessionID) { return Logs[in_sessionID] = new MemoryLog(); }
        }

        private static readonly SessionID Session = new SessionID("FIX.4.4", "CLIENT", "BROKER");

        [Fact]
        public void Hook_WithADebugLogFactory_WritesEveryEntryToBothLogs()
        {
            var original = new MemoryLog();
            var factory = new MemoryLogFactory();
            // DebugLogFactory is static, so it is reset to null in finally; otherwise the other
            // test would see it.
            OZDebugLogHookUtil.DebugLogFactory = factory;
            try
            {
                ILog hooked = OZDebugLogHookUtil.Hook(original, Session);
                hooked.OnIncoming("8=FIX.4.4");
                hooked.OnEvent("logon");

                Assert.Equal(new[] { "in 8=FIX.4.4", "event logon" }, original.Entries);
                Assert.Equal(original.Entries, factory.Logs[Session].Entries);
            }
            finally
            {
                OZDebugLogHookUtil.DebugLogFactory = null;
            }
        }

        [Fact]
        public void Hook_WithoutADebugLogFactory_ReturnsTheOriginalLog()
        {
            var original = new MemoryLog();
            // Relies on DebugLogFactory being null, which is how the other test leaves it.
            Assert.Same(original, OZDebugLogHookUtil.Hook(original, Session));
        }
    }
}
