/*
 * Serves the risk page view to users passing the Admin access control key.
 */
using System.Web.Mvc;
using OZAccessControl;
using OZWebClient.Impl.Auth;

namespace OZWebClient.Controllers
{
    [OZAccessControlMvcAuthorize(AclKey = "Admin")]
    public class RiskController : BaseController
    {
        // GET: /Risk
        public ActionResult Index()
        {
            return View();
        }
	}
}
