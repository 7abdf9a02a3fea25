// Stand-in for QuickFIX/n's SocketInitiator (placeholder until the FIX initiator of "PELDALIX III" lands): only the members part 011 calls.
using System;

namespace QuickFix.Transport
{
    public class SocketInitiator : IDisposable
    {
        public bool IsStopped { get; private set; }
        public void Stop() { IsStopped = true; }
        public void Dispose() { Stop(); }
    }
}
