/*
 * Serves the credit group page view to any authenticated user.
 */
using System.Web.Mvc;

namespace OZWebClient.Controllers
{
    [Authorize]
    public class CreditGroupController : BaseController
    {
        // GET: /CreditGroup
        public ActionResult Index()
        {
            return View();
        }
	}
}
