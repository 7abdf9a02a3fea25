using System;
using System.IO;
using VALNOLIN.DotNet;
using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
    /// <summary>
    /// Reads a binary FIX log (.fbl). The format:
    ///   header:  the bytes 'F', 'B', 'L' and a version byte, 1 or 2;
    ///   records: up to the end of the file, each an Int32 body length (little-endian) and the body.
    /// The bodies are decoded by VALNOLIN.DotNet.FIXBinaryDecoder:
    ///   version 1: the message text (UTF-8) only; timestamps come from the SendingTime field;
    ///   version 2: a flags byte (1 timestamp, 2 started adapter processing, 4 finished adapter
    ///              processing), one Int64 per flag set, then the text. The times are UTC ticks,
    ///              the timestamp as a delta to the previous record's timestamp and the two
    ///              processing times as deltas to this record's timestamp.
    /// A truncated last record ends the stream.
    /// </summary>
    class FIXBinaryMessageStream : FIXSequentialMessageStream
    {
        private static readonly byte[] g_magic = { (byte)'F', (byte)'B', (byte)'L' };
        private const int HEADER_LENGTH = 4;

        private FileStream m_file;
        private BinaryReader m_reader;
        private FIXBinaryDecoder m_decoder;
        private byte[] m_body = new byte[4096];

        public FIXBinaryMessageStream(string in_path)
            : base(in_path)
        {
            int version = ReadHeaderVersion(in_path);
            if (version == 0)
                throw new FileLoadException("Not a binary FIX log", in_path);

            m_file = new FileStream(in_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            m_file.Position = HEADER_LENGTH;
            m_reader = new BinaryReader(m_file);
            m_decoder = new FIXBinaryDecoder(version);
            TimestampType = version == 1 ? EMessageTimestampType.FIXSendingTime : EMessageTimestampType.ExplicitInMetadata;
        }

        public static bool HasBinaryHeader(string in_path)
        {
            return ReadHeaderVersion(in_path) != 0;
        }

        /// <summary>1 or 2, or 0 when the file does not start with a binary log header.</summary>
        private static int ReadHeaderVersion(string in_path)
        {
            byte[] header = new byte[HEADER_LENGTH];
            using (var file = new FileStream(in_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (file.Read(header, 0, HEADER_LENGTH) != HEADER_LENGTH)
                    return 0;
            }

            if (header[0] != g_magic[0] || header[1] != g_magic[1] || header[2] != g_magic[2] || header[3] < 1 || header[3] > 2)
                return 0;
            return header[3];
        }

        public override void Dispose()
        {
            m_reader.Dispose();
            m_decoder.Dispose();
        }

        public override long StreamOffset { get { return m_file.Position; } }

        public override bool EndOfStream { get { return m_file.Position >= StreamLength; } }

        public override Message? ReadMessage()
        {
            if (EndOfStream)
                return null;

            if (StreamLength - m_file.Position < 4)
                return Truncated();
            int length = m_reader.ReadInt32();
            if (length < 0 || length > StreamLength - m_file.Position)
                return Truncated();

            if (m_body.Length < length)
                m_body = new byte[length];
            m_file.Read(m_body, 0, length);

            Message? message = m_decoder.Decode(m_body, length);
            if (message.HasValue && TimestampType == EMessageTimestampType.FIXSendingTime)
            {
                Message withTimestamp = message.Value;
                try
                {
                    withTimestamp.m_metadata.m_timestamp = FIXUtil.ExtractFIXSendingTimeUTC(withTimestamp.m_text);
                }
                catch (QuickFix.QuickFIXException)
                {
                    withTimestamp.m_metadata.m_timestamp = null;
                }
                message = withTimestamp;
            }
            return message;
        }

        private Message? Truncated()
        {
            m_file.Position = StreamLength;
            return null;
        }

        public override ISyncPoint AllocateSyncPoint() { return new BinaryStreamSyncPoint(); }

        public override ISyncPoint RecordSyncPoint()
        {
            return new BinaryStreamSyncPoint()
            {
                FileOffset = m_file.Position,
                DecoderState = m_decoder.RecordSyncPoint()
            };
        }

        public override bool ApplySyncPoint(ISyncPoint in_syncPoint)
        {
            BinaryStreamSyncPoint binarySyncPoint = (BinaryStreamSyncPoint)in_syncPoint;
            if (binarySyncPoint.FileOffset < HEADER_LENGTH || binarySyncPoint.FileOffset > StreamLength)
                return false;

            m_file.Position = binarySyncPoint.FileOffset;
            return m_decoder.ApplySyncPoint(binarySyncPoint.DecoderState);
        }

        /// <summary>The file offset of the next record and the decoder's state there.</summary>
        private class BinaryStreamSyncPoint : ISyncPoint
        {
            public long FileOffset;
            public FIXBinaryDecoder.SyncPoint DecoderState;

            public void Dispose()
            {
                if (DecoderState != null)
                    DecoderState.Dispose();
            }

            public void Write(BinaryWriter io_writer)
            {
                io_writer.Write(FileOffset);
                byte[] state = new byte[DecoderState.Stream.Length];
                DecoderState.Stream.Position = 0;
                DecoderState.Stream.Read(state, 0, state.Length);
                io_writer.Write(state);
            }

            public void Read(BinaryReader io_reader, int in_dataLength)
            {
                FileOffset = io_reader.ReadInt64();
                int stateLength = in_dataLength - sizeof(long);
                DecoderState = new FIXBinaryDecoder.SyncPoint((uint)stateLength);
                DecoderState.Stream.Write(io_reader.ReadBytes(stateLength), 0, stateLength);
            }
        }
    }
}
