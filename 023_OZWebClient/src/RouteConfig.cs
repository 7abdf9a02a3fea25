using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Text.RegularExpressions;
using System.Web.Security;
using System.Security.Principal;

using OZWebClient.Impl;


namespace OZWebClient
{
  public class RouteConfig
  {
    public static void RegisterRoutes(RouteCollection routes)
    {
      routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

      // If we haven't been initialized create routes that will redirect to FistRun view
      // otherwise create the normal site routes.
      var webClientSettings = Settings.LoadWebClientSettings();

      // Routes are set once at startup, so a change to SiteHasBeenInitialized needs an app restart
      // to take effect.
      if(webClientSettings.SiteHasBeenInitialized)
      {
        routes.MapRoute(
          "Default Status",
          "",
          new { controller = "Status", action = "Index" },
          new { applies = new DefaultRouteConstraint() }
        );

        // Tried only when the Status route is rejected, so the empty URL goes here for users
        // without User rights.
        routes.MapRoute(
          "Default Credit Group",
          "",
          new { controller = "CreditGroup", action = "Index" },
          new { applies = new DefaultRouteConstraint() }
        );

        routes.MapRoute(
          "Default Controller",
          "{controller}/{action}",
          new { action = "Index" },
          new { controller = @"^((?!(firstrun)).)*$" }
        );
      }
      else
      {
        routes.MapRoute(
          "Default",
          "{*path}",
          new { controller = "FirstRun", action = "Index", id = UrlParameter.Optional }
        );
      }

      // The first-run pages stay reachable after setup only while AllowSiteReinitialization is
      // set.
      if(!webClientSettings.SiteHasBeenInitialized || webClientSettings.AllowSiteReinitialization)
      {
        routes.MapRoute(
          "First Run",
          "{controller}/{action}",
          new { action = "Index" },
          new { controller = "^firstrun$" }
        );
      }
    }

    private class DefaultRouteConstraint : IRouteConstraint
    {
      public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
      {
        var controllerName = (string)values["controller"];
       
        // CreditGroup controller is a special case to permit user with the lowest privilage to
        // be able to alter thier credit group. Everyone else is taken to the status page.
        if(controllerName == "CreditGroup")
        {
          // Inverted on purpose: CreditGroup gets the empty URL only for users who fail the User
          // check.
          return !OZAccessControlAuthorizeImpl.IsAuthorized(httpContext.User.Identity.Name, "User");
        }
        return OZAccessControlAuthorizeImpl.IsAuthorized(httpContext.User.Identity.Name, "User");
      }
    }
  }
}
