using System;
using System.Security.Principal;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web.Security;

namespace OZWebClient.Impl
{
    public static class AuthenticationUtil
    {
        /// <summary>
        /// The user id that stands for a local client that has not signed in.
        /// </summary>
        public static readonly Guid UnauthenticatedLocalhostUserGuid = new Guid("00000000-0000-0000-0000-000000000001");

        /// <summary>
        /// A forms authentication ticket for the user id, valid for the forms timeout from now.
        /// </summary>
        public static string CreateEncryptedTicket(string in_userId)
        {
            // Mono reads the forms settings (and so the timeout) only when initialised.
            FormsAuthentication.Initialize();
            var now = DateTime.Now;
            return FormsAuthentication.Encrypt(new FormsAuthenticationTicket(1, in_userId, now, now.Add(FormsAuthentication.Timeout), false, ""));
        }

        /// <summary>
        /// Seconds until the current user's sign-in expires; 0 when not signed in.
        /// </summary>
        public static int GetRemainingExpirationTimeSeconds()
        {
            var identity = HttpContext.Current.User == null ? null : HttpContext.Current.User.Identity as FormsIdentity;
            if (identity == null || identity.Ticket.Expired)
            {
                return 0;
            }
            return (int)(identity.Ticket.Expiration - DateTime.Now).TotalSeconds;
        }
    }

    /// <summary>
    /// Renews the signed-in user's authentication cookie before the action runs.
    /// </summary>
    public class RefreshAuthCookieHttpAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var context = HttpContext.Current;
            if (context.User == null || !(context.User.Identity is FormsIdentity) || !context.User.Identity.IsAuthenticated)
            {
                return;
            }
            var ticket = AuthenticationUtil.CreateEncryptedTicket(context.User.Identity.Name);
            context.Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, ticket));
            context.User = new GenericPrincipal(new FormsIdentity(FormsAuthentication.Decrypt(ticket)), new string[0]);
        }
    }
}
