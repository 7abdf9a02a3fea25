using System;
using System.Globalization;
using System.IO;
using System.Diagnostics;

namespace ElraTec
{
    /// <summary>
    /// Reads a text log one line per message, taking each line's timestamp from its leading text.
    /// </summary>
    class FIXSequentialTextStream : FIXSequentialMessageStream
    {
        private LineParser m_parser;

        public FIXSequentialTextStream(string in_path)
            : base(in_path)
        {
            m_parser = new LineParser(in_path);
            TimestampType = EMessageTimestampType.ExplicitPrefixedToText;
        }

        /// <summary>
        /// Disposing the stream also closes the underlying file held by the parser.
        /// </summary>
        public override void Dispose() { m_parser.Dispose(); }

        public override long StreamOffset { get { return m_parser.StreamPosition; } }

        public override bool EndOfStream { get { return m_parser.EndOfStream; } }

        public override VALNOLIN.DotNet.FIXMessageStream.Message? ReadMessage()
        {
            if (EndOfStream)
                return null;

            Trace.Assert(TimestampType == EMessageTimestampType.ExplicitPrefixedToText);

            // At end of stream the parser returns an empty string. That case is handled above, so
            // here a line is read, and a blank line yields an empty text with a null timestamp.
            string textMessage = m_parser.ReadLine();

            VALNOLIN.DotNet.FIXMessageStream.Message nextMessage = new VALNOLIN.DotNet.FIXMessageStream.Message()
            {
                m_text = textMessage,
                m_metadata = new VALNOLIN.DotNet.FIXMessageStream.MessageMetadata()
                {
                    m_timestamp = ParseExplicitTimestampPrefix(textMessage)
                },
            };

            return nextMessage;
        }

        /// <summary>
        /// Returns null when the line is empty, has no delimiter, or its leading token matches none
        /// of the supported formats.
        /// </summary>
        private System.DateTime? ParseExplicitTimestampPrefix(string in_textLine)
        {
            if (string.IsNullOrEmpty(in_textLine))
                return null;

            //Timestamps come in two formats. Some messages are prefixed in brackets, while FIX
            // messages are prefixed by whitespace delimiters.
            string timestamp = null;

            if (in_textLine[0] == '[')
            {
                // Searching starts at index 1 to skip the opening bracket. The timestamp is the
                // text between '[' and the first ';'.
                int endOfFieldPos = in_textLine.IndexOf(';', 1);

                if (endOfFieldPos != -1)
                    timestamp = in_textLine.Substring(1, endOfFieldPos - 1);
            }
            else
            {
                // Leading whitespace is dropped first, so an indented line still yields its first
                // token rather than an empty one.
                string trimmedLine = in_textLine.TrimStart();

                int wsPos = trimmedLine.IndexOf(' ');

                if (wsPos != -1)
                    timestamp = trimmedLine.Substring(0, wsPos);
            }
            
            System.DateTime returnedTimestamp;

            // AssumeUniversal together with AdjustToUniversal makes an offset-free string come
            // back as Kind Utc without being shifted to local time.
            if (timestamp != null &&
                DateTime.TryParseExact(
                    timestamp,
                    g_supportedTimestampFormats,
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal,
                    out returnedTimestamp))
            {
                return returnedTimestamp;
            }
            
            return null;
        }

        /// <summary>
        /// TryParseExact needs an exact match, so an extra fraction digit fails. For example, seven
        /// digits after the seconds matches neither the six-digit nor the three-digit pattern.
        /// </summary>
        private static string[] g_supportedTimestampFormats = new string[]
        {
            "yyyyMMdd-HH:mm:ss.fff",            // FIX compressed UTC timestamp with ms precision
            "yyyyMMdd-HH:mm:ss",                // FIX compressed UTC timestamp with sec precision
            "yyyy-MM-ddTHH:mm:ss.ffffff",       // Mixed UTC+local timestamp with us precision
            "yyyy-MM-ddTHH:mm:ss.fff",          // Mixed UTC+local timestamp with ms precision
            "yyyy-MM-ddTHH:mm:ss"               // Mixed UTC+local timestamp with sec precision
        };

        public override ISyncPoint AllocateSyncPoint() { return new TextStreamSyncPoint(); }

        /// <summary>
        /// The sync point records the parser's byte position, which ApplySyncPoint later passes
        /// back to Seek.
        /// </summary>
        public override ISyncPoint RecordSyncPoint()
        {
            return new TextStreamSyncPoint()
            {
                FileOffset = m_parser.StreamPosition
            };
        }

        /// <summary>
        /// The cast throws InvalidCastException if the sync point came from another stream type.
        /// </summary>
        public override bool ApplySyncPoint(ISyncPoint in_syncPoint)
        {
            TextStreamSyncPoint textSyncPoint = (TextStreamSyncPoint)in_syncPoint;

            //If we break sequentiality somehow, we can return false here to signal we need to re-sync
            m_parser.Seek(textSyncPoint.FileOffset);
            return true;
        }

        private class TextStreamSyncPoint : ISyncPoint, IDisposable
        {
            public long FileOffset;

            public void Dispose() { }

            /// <summary>
            /// Write and Read must stay symmetric: exactly one Int64 is stored, and the data length
            /// argument is ignored.
            /// </summary>
            public void Write(BinaryWriter io_writer)
            {
                io_writer.Write(FileOffset);
            }

            public void Read(BinaryReader io_reader, int in_dataLength)
            {
                FileOffset = io_reader.ReadInt64();
            }
        }
    }
}
