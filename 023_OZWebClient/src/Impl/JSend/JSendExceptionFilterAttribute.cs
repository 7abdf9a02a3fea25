using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http.Filters;

namespace OZWebClient.Impl.JSend
{
  public class JSendExceptionFilterAttribute : ExceptionFilterAttribute
  {
    public override void OnException(HttpActionExecutedContext actionExecutedContext)
    {
      // If this was constructed by the JSend infrastructure use the status code and JSend object provided.
      if(actionExecutedContext.Exception is JSendException)
      {
        var exception = (JSendException)actionExecutedContext.Exception;
        actionExecutedContext.Response = actionExecutedContext.Request.CreateResponse(exception.StatusCode, exception.JSendObject);
        return;
      }

      // Create a JSend error response out of generic exceptions.
      var message = "";
      var ex = actionExecutedContext.Exception;

      // Joins the messages of the whole inner exception chain; each one starts with a newline, so
      // the text begins with "\n".
      while(ex != null)
      {
        message += "\n" + (ex.Message ?? "");
        ex = ex.InnerException;
      }
      actionExecutedContext.Response = actionExecutedContext.Request.CreateResponse(
        HttpStatusCode.InternalServerError,
        JSend.MakeError(message));
    }
  }
}
