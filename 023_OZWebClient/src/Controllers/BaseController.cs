/*
 * Puts the RequireJS layout settings into ViewBag when any derived controller is constructed.
 */
using System.Web.Mvc;

using OZWebClient.RequireJSConfig;

namespace OZWebClient.Controllers
{
    public class BaseController : Controller
    {
        public BaseController()
        {
            ViewBag.RequireJS_LayoutViewSettings = Global.LayoutViewSettings.JSConfig;
        }
    }
}
