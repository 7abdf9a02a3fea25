// Stand-in for the native FIXBinaryStream decoder (C++) and the C++ runtime's operator new/delete (Std), as VALNOLIN.DotNet's FIXBinaryDecoder calls them.
//
// It decodes the body of one binary log record (the record framing and the file header are read by
// ElraTec's FIXBinaryMessageStream, which describes the whole format):
//   version 1 body: the message text (UTF-8), nothing else;
//   version 2 body: one flags byte (1 = timestamp, 2 = started adapter processing, 4 = finished
//                   adapter processing), then one Int64 (little-endian) per flag set, then the text.
// The times are UTC ticks stored as deltas: the timestamp against the base (the last record's
// timestamp, 0 at the start), the two processing times against the new base. The base is the
// decoder's whole state, and a sync point carries it as 8 bytes of shared data.
using System;
using System.Runtime.InteropServices;

public static unsafe class Std
{
    public static void* @new(uint in_size)
    {
        return (void*)Marshal.AllocHGlobal((int)in_size);
    }

    public static void delete(void* in_ptr)
    {
        Marshal.FreeHGlobal((IntPtr)in_ptr);
    }
}

namespace FIXBinaryStream
{
    public unsafe struct IFIXBinaryDecoder
    {
        public const int FLAG_TIMESTAMP = 1;
        public const int FLAG_STARTED_PROCESSING = 2;
        public const int FLAG_FINISHED_PROCESSING = 4;

        /// <summary>A block of native memory: [m_sharedData, m_write) holds the data, m_read is the read position.</summary>
        public struct SyncPoint
        {
            public ulong m_sharedData;
            public ulong m_write;
            public ulong m_read;

            public void make(uint in_dataSize)
            {
                m_sharedData = (ulong)Std.@new(in_dataSize);
                m_write = m_read = m_sharedData;
            }

            public void reset()
            {
                if (m_sharedData != 0)
                    Std.delete((void*)m_sharedData);
                m_sharedData = m_write = m_read = 0;
            }
        }

        public struct Record
        {
            public int m_flags;
            public long m_timestamp;
            public long m_startedProcessing;
            public long m_finishedProcessing;
            /// <summary>Where the text starts in the body, and its length in bytes.</summary>
            public uint m_textOffset;
            public uint m_textLength;
        }

        private int m_version;
        private long m_baseTicks;

        public static IFIXBinaryDecoder* create(int in_version)
        {
            IFIXBinaryDecoder* decoder = (IFIXBinaryDecoder*)Std.@new((uint)sizeof(IFIXBinaryDecoder));
            decoder->m_version = in_version;
            decoder->m_baseTicks = 0;
            return decoder;
        }

        public static void destroy(IFIXBinaryDecoder* in_decoder)
        {
            Std.delete(in_decoder);
        }

        /// <summary>False when the body is too short for the times its flags announce.</summary>
        public bool decode(byte* in_body, uint in_length, Record* out_record)
        {
            *out_record = new Record();
            uint pos = 0;

            if (m_version >= 2)
            {
                if (in_length < 1)
                    return false;
                out_record->m_flags = in_body[pos++];

                long* times = &out_record->m_timestamp;
                for (int bit = 0; bit < 3; ++bit)
                {
                    if ((out_record->m_flags & (1 << bit)) == 0)
                        continue;
                    if (pos + 8 > in_length)
                        return false;
                    long delta = 0;
                    for (int b = 7; b >= 0; --b)
                        delta = (delta << 8) | in_body[pos + b];
                    pos += 8;
                    times[bit] = m_baseTicks + delta;
                    if (bit == 0)
                        m_baseTicks = times[bit];
                }
            }

            out_record->m_textOffset = pos;
            out_record->m_textLength = in_length - pos;
            return true;
        }

        public SyncPoint* recordSyncPoint()
        {
            SyncPoint* syncPoint = (SyncPoint*)Std.@new((uint)sizeof(SyncPoint));
            syncPoint->make(sizeof(long));
            *(long*)syncPoint->m_sharedData = m_baseTicks;
            syncPoint->m_write = syncPoint->m_sharedData + sizeof(long);
            return syncPoint;
        }

        /// <summary>False when the sync point does not hold exactly one decoder state.</summary>
        public bool applySyncPoint(SyncPoint* in_syncPoint)
        {
            if (in_syncPoint->m_write - in_syncPoint->m_sharedData != sizeof(long))
                return false;
            m_baseTicks = *(long*)in_syncPoint->m_sharedData;
            in_syncPoint->m_read = in_syncPoint->m_write;
            return true;
        }
    }
}
