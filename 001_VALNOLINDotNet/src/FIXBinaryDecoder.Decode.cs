using System;
using System.Text;
using VALNOLIN.DotNet.FIXMessageStream;

namespace VALNOLIN.DotNet
{
    /// <summary>
    /// Decodes the record bodies of a binary log through the native decoder, which keeps the state
    /// that later records depend on; sync points save and restore that state.
    /// </summary>
    public partial class FIXBinaryDecoder
    {
        public unsafe FIXBinaryDecoder(int in_formatVersion)
        {
            m_decoder = FIXBinaryStream.IFIXBinaryDecoder.create(in_formatVersion);
        }

        /// <summary>
        /// Decodes the first in_length bytes of in_body; null when the body is malformed.
        /// </summary>
        public unsafe Message? Decode(byte[] in_body, int in_length)
        {
            FIXBinaryStream.IFIXBinaryDecoder.Record record;
            fixed (byte* body = in_body)
            {
                if (!m_decoder->decode(body, (uint)in_length, &record))
                    return null;
            }

            return new Message()
            {
                m_text = Encoding.UTF8.GetString(in_body, (int)record.m_textOffset, (int)record.m_textLength),
                m_metadata = new MessageMetadata()
                {
                    m_timestamp = ToUtc(record, FIXBinaryStream.IFIXBinaryDecoder.FLAG_TIMESTAMP, record.m_timestamp),
                    m_timeStartedAdapterProcessing = ToUtc(record, FIXBinaryStream.IFIXBinaryDecoder.FLAG_STARTED_PROCESSING, record.m_startedProcessing),
                    m_timeFinishedAdapterProcessing = ToUtc(record, FIXBinaryStream.IFIXBinaryDecoder.FLAG_FINISHED_PROCESSING, record.m_finishedProcessing)
                }
            };
        }

        private static DateTime? ToUtc(FIXBinaryStream.IFIXBinaryDecoder.Record in_record, int in_flag, long in_ticks)
        {
            if ((in_record.m_flags & in_flag) == 0)
                return null;
            return new DateTime(in_ticks, DateTimeKind.Utc);
        }

        /// <summary>
        /// Captures the decoder state before the next record; the caller disposes the result.
        /// </summary>
        public unsafe SyncPoint RecordSyncPoint()
        {
            return new SyncPoint(m_decoder->recordSyncPoint());
        }

        /// <summary>
        /// Restores a state captured by RecordSyncPoint, or read back into a SyncPoint's stream;
        /// false when the data is not a decoder state.
        /// </summary>
        public unsafe bool ApplySyncPoint(SyncPoint in_syncPoint)
        {
            FIXBinaryStream.IFIXBinaryDecoder.SyncPoint* native = in_syncPoint.GetNativeSyncPoint();
            // Bytes written into the stream of a SyncPoint(dataSize) do not move the native write
            // position, so it is set from the stream's length first.
            native->m_write = native->m_sharedData + (ulong)in_syncPoint.Stream.Length;
            return m_decoder->applySyncPoint(native);
        }

        private unsafe void __dispose__()
        {
            if (m_decoder != null)
            {
                FIXBinaryStream.IFIXBinaryDecoder.destroy(m_decoder);
                m_decoder = null;
            }
        }
    }
}
