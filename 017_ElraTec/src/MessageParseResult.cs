namespace ElraTec
{
    // Result returned by MessageParser
    public struct MessageParseResult
    {
        /// <summary>
        /// Decides which of the fields below carry a value.
        /// </summary>
        public enum EType
        {
            FIXMessage,
            FIXMessageError,
            Log
        }

        /// <summary>
        /// Read ParsedMessage, RawString or ParseError only as this value allows.
        /// </summary>
        public EType Type;
        // if Type is FIXMessage
        public FIXMessage ParsedMessage;
        // If Type is Log, a non-empty value, truncated to some safe size
        public string RawString;
        // If Type is FIXMessageError, a non-empty value
        // If Type is Log, can contain a non-empty error message in case data was not
        // fully consumed because it was (hopefully) unimportant log lines
        public string ParseError;
    }
}
