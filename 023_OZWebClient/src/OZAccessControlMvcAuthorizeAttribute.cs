/*
 * An MVC authorization filter that grants access when OZAccessControlAuthorizeImpl accepts the
 * user name for AclKey; any exception during the check denies access.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace OZWebClient
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
	public class OZAccessControlMvcAuthorizeAttribute : AuthorizeAttribute
	{
		public string AclKey { get; set; }

	  protected override bool AuthorizeCore(HttpContextBase httpContext)
	  {
      try
      {
        return OZAccessControlAuthorizeImpl.IsAuthorized(httpContext.User.Identity.Name, AclKey);
      }
      catch (Exception)
      {
        return false;
      }
	  }

    protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
    {
      // A signed-in user without access is redirected to Account/Unauthorized, while an anonymous
      // user gets an HTTP 401 result.
      if (filterContext.HttpContext.User.Identity.IsAuthenticated)
      {
        filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new { Controller = "Account", Action = "Unauthorized" }));
      }
      else
      {
        filterContext.Result = new HttpUnauthorizedResult();
      }
    }
	}
}
