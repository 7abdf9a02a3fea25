/*
 * Pairs a sequential log stream with its chunk index so that messages can be read from any index,
 * or found by time, without reading from the start. Every read first seeks through Metadata, which
 * moves the single shared m_stream, so calls must not interleave. Dispose releases both the stream
 * and the metadata.
 */
using System;
using System.Collections.Generic;
using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
    /// <summary>
    /// A log file with its chunk metadata, read at any message index.
    /// </summary>
    public class FIXChunkedMessageStream : IDisposable
    {
        private FIXSequentialMessageStream m_stream;

        public FIXChunkedMessageStream(string in_path, FIXChunkedMetadata in_metadata)
        {
            m_stream = FIXSequentialMessageStream.AllocateStream(in_path);
            Metadata = in_metadata;
        }

        public FIXChunkedMetadata Metadata { get; private set; }

        public FIXSequentialMessageStream.EMessageTimestampType TimestampType { get { return m_stream.TimestampType; } }

        public int MessageCount { get { return Metadata.MessageCount; } }

        /// <summary>
        /// This is a lazy iterator: the seek runs only when enumeration starts, and each step reads
        /// from m_stream. Running two enumerations at once moves the same position. A null entry
        /// stands for a record that ReadMessage could not decode.
        /// </summary>
        public IEnumerable<Message?> ReadMessages(int in_firstIndex, int in_count)
        {
            m_stream.SeekToMessage(in_firstIndex, Metadata);
            for (int i = 0; i < in_count; ++i)
                yield return m_stream.ReadMessage();
        }

        public int FindFirstMessageAtOrAfter(DateTime in_timeUTC)
        {
            return Metadata.FindFirstMessageAtOrAfter(m_stream, in_timeUTC);
        }

        public int FindLastMessageAtOrBefore(DateTime in_timeUTC)
        {
            return Metadata.FindLastMessageAtOrBefore(m_stream, in_timeUTC);
        }

        /// <summary>
        /// The metadata passed to the constructor is disposed here as well, so the caller must not
        /// keep using it.
        /// </summary>
        public void Dispose()
        {
            m_stream.Dispose();
            Metadata.Dispose();
        }
    }
}
