/*
 * Gives indexer access to bar volumes, asking the server anew on each read with the bar index
 * unchecked here.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    public class VolumeArray
    {
        private readonly ServerMethods MtServer;

        internal VolumeArray(ServerMethods server)
        {
            MtServer = server;
        }

        public double this[int bar]
        {
            get
            {
                return MtServer.Volume(bar);
            }
        }
    }
}
