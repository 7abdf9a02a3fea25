/*
 * Gives indexer access to bar times, returning the server's DateTime for the requested bar on each
 * read with no bounds check here.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO
{
    public class TimeArray
    {
        private readonly ServerMethods MtServer;

        internal TimeArray(ServerMethods server)
        {

            MtServer = server;
        }

        public DateTime this[int bar]
        {
            get
            {
                return MtServer.Time(bar);
            }
        }
    }
}
