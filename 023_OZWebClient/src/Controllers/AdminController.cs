/*
 * Serves the admin page, with access limited by the access-control attribute under the "Admin"
 * key.
 */
using System.Web.Mvc;

namespace OZWebClient.Controllers
{
    [OZAccessControlMvcAuthorize(AclKey = "Admin")]
    public class AdminController : BaseController
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
