/*
 * Two-value enumeration that marks a message as either sent or received.
 */
namespace ElraTec
{
    public enum MessageDirection
    {
        Sent,
        Received
    }
}
