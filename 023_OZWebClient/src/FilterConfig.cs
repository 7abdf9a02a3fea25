/*
 * Adds HandleErrorAttribute to the global MVC filters so that every controller action gets its
 * error handling.
 */
using System.Web;
using System.Web.Mvc;

namespace OZWebClient
{
  public class FilterConfig
  {
    public static void RegisterGlobalFilters(GlobalFilterCollection filters)
    {
      filters.Add(new HandleErrorAttribute());
    }
  }
}
