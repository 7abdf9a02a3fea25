/*
 * Reports the terminal's company, name and path by forwarding to the shared ServerMethods; nothing
 * is validated or cached here.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    class TerminalGroup
    {
        private readonly ServerMethods MtServer;

        internal TerminalGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }

        public string Company()
        {
            return MtServer.TerminalCompany();
        }

        public string Name()
        {
            return MtServer.TerminalName();
        }

        public string Path()
        {
            return MtServer.TerminalPath();
        }
    }
}
