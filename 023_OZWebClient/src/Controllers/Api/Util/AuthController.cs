/*
 * Web API endpoints that return a JSend success holding the seconds left on the login ticket.
 * KeepAlive also refreshes the auth cookie through its attribute, while AuthState only reports.
 */
using System.Web.Http;

using OZWebClient.Comm;

using OZWebClient.Impl;
using OZWebClient.Impl.JSend;
using System.Net.Http;

namespace OZWebClient.Controllers.Api.Util
{
    public class AuthController : ApiController
    {
        private class AuthStateData
        {
            /// <summary>
            /// Computed each time an AuthStateData is constructed, that is, once per request.
            /// </summary>
            public readonly int ttl = AuthenticationUtil.GetRemainingExpirationTimeSeconds();
        }

        [RefreshAuthCookieHttp]
        [HttpGet]
        public object KeepAlive()
        {
            return JSend.MakeSuccess(new AuthStateData());
        }

        [HttpGet]
        public object AuthState()
        {
            return JSend.MakeSuccess(new AuthStateData());
        }
    }
}
