/*
 * Declares the event signature that pairs a sender object with JumpToMessageEventArgs.
 */
namespace ElraTec
{
    public delegate void JumpToMessageHandler(object in_sender, JumpToMessageEventArgs in_args);
}
