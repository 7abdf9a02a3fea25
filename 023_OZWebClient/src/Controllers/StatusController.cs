/*
 * Serves the status page view to users passing the User access control key.
 */
using System.Web.Mvc;

using OZAccessControl;
using OZWebClient.Impl.Auth;

namespace OZWebClient.Controllers
{
    [OZAccessControlMvcAuthorize(AclKey = "User")]
    public class StatusController : BaseController
    {
        // GET: /Status/
        public ActionResult Index()
        {
            return View();
        }
    }
}
