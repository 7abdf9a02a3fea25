using System.Web.Http;
using OZWebClient.Impl.JSend;

namespace OZWebClient
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Everything under api/rest/ is forwarded to the bridge by the REST controller.
            config.Routes.MapHttpRoute("REST", "api/rest/{*path}", new { controller = "REST" });
            // Licences and comm state are resources (GET, POST, DELETE by id); the other controllers name their actions.
            config.Routes.MapHttpRoute("Resources", "api/{controller}/{id}", new { id = RouteParameter.Optional }, new { controller = "^(license|commstate)$" });
            config.Routes.MapHttpRoute("Actions", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional });

            config.Filters.Add(new JSendExceptionFilterAttribute());
        }
    }
}
