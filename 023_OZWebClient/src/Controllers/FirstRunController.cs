using System.Web.Mvc;

namespace OZWebClient.Controllers
{
    /// <summary>
    /// The set-up page; its script works through the FirstRun API.
    /// </summary>
    public class FirstRunController : BaseController
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
