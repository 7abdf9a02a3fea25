namespace ElraTec
{
    internal interface IMessageConverter
    {
        /// <summary>
        /// Turns one parsed stream message into another object; in_context is passed through as
        /// given.
        /// </summary>
        object ConvertMessage(VALNOLIN.DotNet.FIXMessageStream.Message in_message, object in_context);
    }
}
