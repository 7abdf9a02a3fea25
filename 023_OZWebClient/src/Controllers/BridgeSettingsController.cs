/*
 * Index returns the default view, behind OZAccessControlMvcAuthorize with AclKey Admin.
 */
using System.Web.Mvc;

namespace OZWebClient.Controllers
{
    [OZAccessControlMvcAuthorize(AclKey = "Admin")]
    public class BridgeSettingsController : BaseController
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
