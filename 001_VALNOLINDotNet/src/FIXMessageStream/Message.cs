using System;

namespace VALNOLIN.DotNet.FIXMessageStream
{
    /// <summary>
    /// One logged message: its text and the times recorded around it.
    /// </summary>
    public struct Message
    {
        public string m_text;
        public MessageMetadata m_metadata;
    }

    /// <summary>
    /// UTC times recorded for a message; a null value was not recorded.
    /// </summary>
    public struct MessageMetadata
    {
        public DateTime? m_timestamp;
        public DateTime? m_timeStartedAdapterProcessing;
        public DateTime? m_timeFinishedAdapterProcessing;
    }
}
