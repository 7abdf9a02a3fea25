/*
 * Exposes close prices as a read-only indexer: each read of this[bar] calls the server's Close
 * with that bar index and caches nothing.
 */
using System.IO.Pipes;
using IXRIVO.Internal;

namespace IXRIVO
{
    public class CloseArray
    {
        private readonly IXRIVO.Internal.ServerMethods MtServer;
        internal CloseArray(IXRIVO.Internal.ServerMethods server)
        {
            MtServer = server;
        }

        public double this[int bar]
        {
            get { return MtServer.Close(bar); }
        }
    }
}
