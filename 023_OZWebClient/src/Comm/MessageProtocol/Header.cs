namespace OZWebClient.Comm.MessageProtocol
{
    /// <summary>
    /// The 8-byte frame header: type, failure reason, two reserved bytes, message id.
    /// </summary>
    public class Header
    {
        public byte MessageType;
        public byte RequestFailureReason;
        public uint MessageId;
    }
}
