/*
 * Exposes status and error queries about the terminal and the running program, each forwarded
 * directly to the shared ServerMethods with the result returned as is. Nothing is cached, so a
 * flag such as IsConnected or IsTradeContextBusy reflects only the moment of the call.
 */
using IXRIVO.Internal;

namespace IXRIVO
{
    class CheckGroup
    {
        private readonly ServerMethods MtServer;

        internal CheckGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }


        /// <summary>
        /// The description is fetched in its own server call, separate from GetLastError, so
        /// reading a code and then its description takes two distinct calls.
        /// </summary>
        public string GetLastErrorDescription()
        {
            return MtServer.GetLastErrorDescription();
        }

        /// <summary>
        /// Any int is forwarded; mapping codes to text happens entirely on the server.
        /// </summary>
        public string ErrorDescription(int error_code)
        {
            return MtServer.ErrorDescription(error_code);
        }

        public int GetLastError()
        {
            return MtServer.GetLastError();
        }

        public bool IsConnected()
        {
            return MtServer.IsConnected();
        }

        public bool IsDemo()
        {
            return MtServer.IsDemo();
        }

        public bool IsDllsAllowed()
        {
            return MtServer.IsDllsAllowed();
        }

        public bool IsExpertEnabled()
        {
            return MtServer.IsExpertEnabled();
        }

        public bool IsLibrariesAllowed()
        {
            return MtServer.IsLibrariesAllowed();
        }

        public bool IsOptimization()
        {
            return MtServer.IsOptimization();
        }

        public bool IsStopped()
        {
            return MtServer.IsStopped();
        }

        public bool IsTesting()
        {
            return MtServer.IsTesting();
        }

        public bool IsTradeAllowed()
        {
            return MtServer.IsTradeAllowed();
        }

        public bool IsTradeContextBusy()
        {
            return MtServer.IsTradeContextBusy();
        }

        public bool IsVisualMode()
        {
            return MtServer.IsVisualMode();
        }

        public int UninitializeReason()
        {
            return MtServer.UninitializeReason();
        }
    }
}
