/*
 * Returns debug information on each client connection of the shared bridge connection, for users
 * passing the Admin access control key.
 */
using OZAccessControl;
using OZWebClient.Comm;
using OZWebClient.Impl.Auth;
using System.Collections.Generic;
using System.Web.Http;


namespace OZWebClient.Controllers.Api.Infrastructure.Comm
{
    [OZAccessControlHttpAuthorize(AclKey = "Admin")]
    public class CommStateController : ApiController
    {
        public IEnumerable<ClientConnectionDebugInfo> Get()
        {
            return ProtocolContextPersistentConnection.BridgeConnection.DebugInfo;
        }
    }
}
