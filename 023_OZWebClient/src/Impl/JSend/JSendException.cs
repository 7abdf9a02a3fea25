/*
 * An exception carrying an HTTP status code and a ready-built JSend error object. ValidateObject
 * throws it with BadRequest, and JSendExceptionFilterAttribute turns it into a response with that
 * status and the object as the body.
 */
using System;
using System.Net;

namespace OZWebClient.Impl.JSend
{
  public class JSendException : Exception
  {
    public JSendException(HttpStatusCode statusCode, string message)
    {
      StatusCode = statusCode;
      // The message goes only into the JSend object; the base Exception is not given it.
      m_jsendObject = JSend.MakeError(message);
    }

    public JSendException(HttpStatusCode statusCode, string message, int code)
    {
      StatusCode = statusCode;
      m_jsendObject = JSend.MakeError(message, code);
    }

    public JSendException(HttpStatusCode statusCode, string message, object data)
    {
      StatusCode = statusCode;
      m_jsendObject = JSend.MakeError(message, data);
    }

    public JSendException(HttpStatusCode statusCode, string message, int code, object data)
    {
      StatusCode = statusCode;
      m_jsendObject = JSend.MakeError(message, code, data);
    }

    public HttpStatusCode StatusCode { get; set; }

    public object JSendObject
    {
      get
      {
        return m_jsendObject;
      }
    }

    private object m_jsendObject;
  }
}
