/*
 * Builds a message in two streams: fixed-size fields go into a static part, and string bytes into
 * a dynamic part that ToArray appends after it. DynamicDataStartOffset must be set to the final
 * static size before any WriteString, because each string field stores an offset computed from it.
 * Reset clears both streams and the offset so an encoder can be reused.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace OZWebClient.Comm.MessageProtocol
{

public class MessageEncoder : IDisposable
{
    public byte[] ToArray()
    {
        if (DynamicDataStartOffset != 0)
        {
            // The static part must be filled exactly to the declared offset, so the dynamic bytes
            // land where the string offsets point.
            Trace.Assert(m_static.Length == DynamicDataStartOffset);

            var arrayCombined = new byte[m_static.Length + m_dynamic.Length];

            Array.Copy(m_static.GetBuffer(), 0, arrayCombined, 0, m_static.Length);
            Array.Copy(m_dynamic.GetBuffer(), 0, arrayCombined, DynamicDataStartOffset, m_dynamic.Length);

            return arrayCombined;
        }
        else
        {
            return m_static.ToArray();
        }
    }

    public void Dispose()
    {
        m_static.Dispose();
    }

    public void Reset()
    {
        m_static.SetLength(0);
        m_dynamic.SetLength(0);
        DynamicDataStartOffset = 0;
    }

    public void WriteHeader(byte in_messageType)
    {
        WriteHeader(in_messageType, 0, 0);
    }

    public void WriteHeader(byte in_messageType,
                            byte in_requestFailureReason,
                            uint in_messageId)
    {
        WriteByte(in_messageType);
        WriteByte(in_requestFailureReason);
        WriteByte(0); // reserved
        WriteByte(0); // reserved
        WriteUint(in_messageId);
    }
    
    public void WriteByte(byte in_value)
    {
        m_static.WriteByte(in_value);
    }
    
    public void WriteUint(uint in_value)
    {
        m_buffer[0] = (byte)in_value;
        m_buffer[1] = (byte)(in_value >> 8);
        m_buffer[2] = (byte)(in_value >> 16);
        m_buffer[3] = (byte)(in_value >> 24);
        m_static.Write(m_buffer, 0, 4);
    }

    public void WriteGuid(Guid in_value)
    {
        var guidBytes = in_value.ToByteArray();
        m_static.Write(guidBytes, 0, guidBytes.Length);
    }

    public void WriteString(string in_value)
    {
        Trace.Assert(DynamicDataStartOffset != 0);
        Trace.Assert(m_static.Position < DynamicDataStartOffset);

        if (string.IsNullOrEmpty(in_value))
        {
            WriteUint(0);
            WriteUint(0);
            return;
        }

        // The offset is relative to this field's own position. With DynamicDataStartOffset 16,
        // static position 8 and an empty dynamic stream, it is 16 + 0 - 8 = 8, and the decoder
        // adds it back to 8 to reach byte 16.
        WriteUint((uint)DynamicDataStartOffset + (uint)m_dynamic.Position - (uint)m_static.Position);

        var dataBytes = Encoding.UTF8.GetBytes(in_value);

        WriteUint((uint)dataBytes.Length);

        m_dynamic.Write(dataBytes, 0, dataBytes.Length);
        // The terminator is not counted in the stored length, so the next string starts length
        // plus one bytes further on.
        m_dynamic.WriteByte(0); // NULL terminator
    }

    public UInt32 DynamicDataStartOffset { get; set; }

    private byte[] m_buffer = new byte[1024 * 16];
    private MemoryStream m_static  = new MemoryStream();
    private MemoryStream m_dynamic = new MemoryStream();
}

} // namespace OZWebClient.Comm.MessageProtocol
