/*
 * Gives indexer access to low prices by bar, asking the server anew on each read with the bar
 * index unchecked here.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    public class LowArray
    {
        private readonly ServerMethods MtServer;

        internal LowArray(ServerMethods server)
        {
            MtServer = server;
        }

        public double this[int bar]
        {
            get
            {
                return MtServer.Low(bar);
            }
        }
    }
}
