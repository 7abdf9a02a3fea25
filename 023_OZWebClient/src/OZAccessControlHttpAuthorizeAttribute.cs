/*
 * A Web API authorization filter that defers to OZAccessControlAuthorizeImpl for AclKey, taking
 * the user name from HttpContext.Current instead of the action context.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using Newtonsoft.Json;
using OZWebClient.Impl.JSend;

namespace OZWebClient
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
	public class OZAccessControlHttpAuthorizeAttribute : AuthorizeAttribute
	{
		public string AclKey { get; set; }

		protected override bool IsAuthorized(HttpActionContext actionContext)
		{
		  return OZAccessControlAuthorizeImpl.IsAuthorized(HttpContext.Current.User.Identity.Name, AclKey);
		}

	  protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
	  {
      base.HandleUnauthorizedRequest(actionContext);

      // The base call sets the unauthorized response, and its body is then replaced with a
      // serialized JSend error reading "Unauthorized".
      actionContext.Response.Content = new StringContent(JsonConvert.SerializeObject(JSend.MakeError("Unauthorized")));
	  }
	}
}
