/*
 * Serves the CFD page view to users passing the Admin access control key.
 */
using System.Web.Mvc;
using OZAccessControl;
using OZWebClient.Impl.Auth;

namespace OZWebClient.Controllers
{
    [OZAccessControlMvcAuthorize(AclKey = "Admin")]
    public class CFDController : BaseController
    {
        // GET: /CFD
        public ActionResult Index()
        {
            return View();
        }
	}
}
