using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ElraTec
{
    //This class is a simple utility that's used to parse a text stream line by line

    class LineParser : IDisposable
    {
        //We could make use of a Memory Mapped File here too, however since this is used by FIXSequentialTextStream we expect the parser to be accessed in a strictly
        //sequential manner, and additionally there's no requirement to read the files in a separate process.
        //One could also implement this as a MemoryMappedViewAccessor + StringBuilder combo, however it could lead to issues on 32-bit machines if the files are large.
        //StreamReader is also better equiped to deal with unicode issues, as well as following up on user preferences for what text encoding the file lives in.

        private StreamReader m_stream;
        /// <summary>
        /// Turns the consumed characters back into the file's bytes, so that StreamPosition is a byte offset.
        /// </summary>
        private Encoder m_encoder;
        private readonly byte[] m_bytes = new byte[16];
        /// <summary>
        /// The length of the byte order mark the file begins with, which the reader skips; 0 without one.
        /// </summary>
        private int m_preambleLength;

        private char[] m_buffer;
        private int m_bufferSize;
        private int m_bufferOffset;

        /// <summary>
        /// Reads characters through its own 4096-char buffer and counts the bytes of the consumed characters in
        /// StreamPosition. EndOfStream checks that the buffer is consumed and the reader is at its end.
        /// </summary>
        public LineParser(string in_path)
        {
            m_stream = new StreamReader(in_path);
            m_buffer = new char[4096];
            m_bufferOffset = m_bufferSize = 0;

            // The reader knows the file's encoding once it has looked at its start.
            m_stream.Peek();
            byte[] preamble = m_stream.CurrentEncoding.GetPreamble();
            byte[] head = new byte[preamble.Length];
            using (FileStream file = File.Open(in_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                file.Read(head, 0, head.Length);
            m_preambleLength = head.SequenceEqual(preamble) ? preamble.Length : 0;
            m_encoder = m_stream.CurrentEncoding.GetEncoder();
            StreamPosition = m_preambleLength;
        }

        public void Dispose() { m_stream.Dispose(); }

        public void Seek(long in_offsetFromStart)
        {
            // The reader's internal buffer must be discarded before moving the base stream, or
            // stale decoded characters would be returned.
            m_stream.DiscardBufferedData();
            // The byte order mark is skipped here as the reader skipped it at open.
            in_offsetFromStart = Math.Max(in_offsetFromStart, m_preambleLength);
            m_stream.BaseStream.Seek(in_offsetFromStart, SeekOrigin.Begin);
            StreamPosition = in_offsetFromStart;
            m_encoder.Reset();
            // Resetting the size forces the next PeekChar to refill from the new position.
            m_bufferSize = 0;
        }

        /// <summary>
        /// Reads up to CR, LF or CRLF and consumes the terminator. A CRLF pair counts as a single
        /// line break.
        /// </summary>
        public string ReadLine()
        {
            if (EndOfStream)
                return "";

            StringBuilder stringBuilder = new StringBuilder();

            while (!EndOfStream)
            {
                char nextChar = ReadChar();

                if (nextChar == '\r' || nextChar == '\n')
                {
                    // The PeekChar call happens even after the last character; at end of file the
                    // refill returns 0 chars and the old buffer contents are read.
                    if (nextChar == '\r' && PeekChar() == '\n')
                        ReadChar();

                    break;
                }
                else
                {
                    stringBuilder.Append(nextChar);
                }
            }

            return stringBuilder.ToString();
        }

        /* Buffered IO logic */

        public char ReadChar()
        {
            char nextChar = PeekChar();
            // A high surrogate gives no bytes until its low half follows.
            StreamPosition += m_encoder.GetBytes(m_buffer, m_bufferOffset, 1, m_bytes, 0, false);
            ++m_bufferOffset;
            return nextChar;
        }

        /// <summary>
        /// Refills when the buffer is empty or fully consumed. Any partial buffer is used only up
        /// to the offset, and the size is not checked against the offset.
        /// </summary>
        public char PeekChar()
        {
            if (m_bufferSize == 0 || m_bufferOffset == m_buffer.Length) //The section of the buffer that we're interested in has been read, Read in the next bit
            {
                m_bufferSize = m_stream.Read(m_buffer, 0, m_buffer.Length);
                m_bufferOffset = 0;
            }

            return m_buffer[m_bufferOffset];
        }

        //Accessors for our position inside the stream
        public long StreamPosition { get; private set; }
        /// <summary>
        /// True once every decoded character in the buffer is consumed and the reader has no more data.
        /// </summary>
        public bool EndOfStream { get { return m_bufferOffset >= m_bufferSize && m_stream.EndOfStream; } }
    }
}
