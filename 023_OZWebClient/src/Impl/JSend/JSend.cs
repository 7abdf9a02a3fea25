/*
 * Builds JSend response envelopes as anonymous objects for serialization. Success and fail
 * envelopes carry data, while an error envelope carries a message plus an optional code and data.
 */
namespace OZWebClient.Impl.JSend
{
  public static class JSend
  {
    public static object MakeSuccess(object data)
    {
      var retval = new
      {
        status = "success",
        data,
      };
      return retval;
    }

    public static object MakeFail(object data)
    {
      var retval = new
      {
        status = "fail",
        data,
      };
      return retval;
    }

    /// <summary>
    /// A null message becomes an empty string, here and in every other MakeError overload, so the
    /// message field is always present.
    /// </summary>
    public static object MakeError(string message)
    {
      var retval = new
      {
        status = "error",
        message = message ?? "",
      };
      return retval;
    }

    public static object MakeError(string message, int code)
    {
      var retval = new
      {
        status = "error",
        message = message ?? "",
        code
      };
      return retval;
    }

    public static object MakeError(string message, object data)
    {
      var retval = new
      {
        status = "error",
        message = message ?? "",
        data,
      };
      return retval;
    }

    public static object MakeError(string message, int code, object data)
    {
      var retval = new
      {
        status = "error",
        message = message ?? "",
        code,
        data,
      };
      return retval;
    }

  }
}
