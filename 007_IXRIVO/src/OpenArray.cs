/*
 * Gives indexer access to opening prices by bar, asking the server anew on each read with the bar
 * index unchecked here.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    public class OpenArray
    {
        private readonly ServerMethods MtServer;

        internal OpenArray(ServerMethods server)
        {
            MtServer = server;
        }

        public double this[int bar]
        {
            get
            {
                return MtServer.Open(bar);
            }
        }
    }
}
