/*
 * Holds a fixed set of messages that users may see, each tied to a number, as shared static
 * instances that callers pick and then format. The numbers fall in two bands. 1000 and 1001 carry
 * the server and database messages, and the 2000 series carries the connection, message, binding,
 * socket and bridge ones, so a new entry joins the band of its kind with the next unused number.
 */
namespace OZWebClient.Impl
{
    /// <summary>
    /// The error codes shown to users: a number to quote to support and a text that gives nothing
    /// away about the server.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// Both fields are readonly, so an entry cannot change after construction; nothing checks
        /// that codes are unique, so whoever adds an entry must keep them unique.
        /// </summary>
        public class ErrorCodeInfo
        {
            public readonly uint Code;
            public readonly string Message;

            public ErrorCodeInfo(uint in_code, string in_message)
            {
                Code = in_code;
                Message = in_message;
            }

            public string ToErrorCodeString()
            {
                return "error code " + Code;
            }

            /// <summary>
            /// Wraps the code string in the message and adds the closing period:
            /// DataParseClientError gives "Message could not be read (error code 2002)."
            /// </summary>
            public string ToGenericString()
            {
                return Message + " (" + ToErrorCodeString() + ").";
            }
        }

        public static readonly ErrorCodeInfo InternalServerError = new ErrorCodeInfo(1000, "Internal server error");
        public static readonly ErrorCodeInfo DatabaseConnectionFailed = new ErrorCodeInfo(1001, "Database connection failed");
        public static readonly ErrorCodeInfo UnknownConnectionIdClientError = new ErrorCodeInfo(2000, "Unknown connection");
        public static readonly ErrorCodeInfo UnknownReconnecingConnectionIdClientError = new ErrorCodeInfo(2001, "Unknown reconnecting connection");
        public static readonly ErrorCodeInfo DataParseClientError = new ErrorCodeInfo(2002, "Message could not be read");
        public static readonly ErrorCodeInfo InvalidDataClientError = new ErrorCodeInfo(2003, "Invalid message");
        public static readonly ErrorCodeInfo AlreadyInitializedClientError = new ErrorCodeInfo(2004, "Connection already initialized");
        public static readonly ErrorCodeInfo UninitializedClientError = new ErrorCodeInfo(2005, "Connection not initialized");
        public static readonly ErrorCodeInfo LostMessageClientError = new ErrorCodeInfo(2006, "Message lost");
        public static readonly ErrorCodeInfo DuplicateBindingClientError = new ErrorCodeInfo(2007, "Duplicate binding");
        public static readonly ErrorCodeInfo UnknownBindingClientError = new ErrorCodeInfo(2008, "Unknown binding");
        public static readonly ErrorCodeInfo SocketAlreadyEnabledClientError = new ErrorCodeInfo(2009, "Socket already enabled");
        public static readonly ErrorCodeInfo SocketNotEnabledClientError = new ErrorCodeInfo(2010, "Socket not enabled");
        public static readonly ErrorCodeInfo EndpointInternalClientError = new ErrorCodeInfo(2011, "Bridge connection failed");
    }
}
