/*
 * Turns a user id string into an HTML-encoded display name by parsing it as a Guid and looking the
 * user up in the injected credentials service.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using OZCommDotNetInterface;
using OZCredentials;

namespace OZWebClient.Impl.HtmlHelpers
{
    public static class OZCredentialsHtmlHelpers
    {
        public static MvcHtmlString GetDisplayUsername(this HtmlHelper htmlHelper, string in_userId)
        {
            try
            {
                var userId = new Guid(in_userId);
                var credentials = OZInjection.Get<OZCredentialsInterface>();
                var user = credentials.GetUser(userId);
                return new MvcHtmlString(HttpUtility.HtmlEncode(user != null ? user.user_name : in_userId.ToString()));
            }
            catch (Exception)
            {
                // Any failure, such as a string that is not a Guid, shows the raw id instead; a
                // user who is not found gets the same result.
                return new MvcHtmlString(HttpUtility.HtmlEncode(in_userId));
            }
        }
    }
}
