/*
 * Reads little-endian fields in order from a byte array, following the layout MessageEncoder
 * writes; a single offset advances with each read.
 */
using System;
using System.Text;

namespace OZWebClient.Comm.MessageProtocol
{

public class MessageDecoder
{
    private byte[] m_data;
    private uint m_offset = 0;

    public MessageDecoder(byte[] in_data)
    {
        m_data = in_data;
        m_offset = 0;
    }

    public Header ReadHeader()
    {
        Header header = new Header();
        header.MessageType            = ReadByte();
        header.RequestFailureReason   = ReadByte();
        // Skips the two reserved bytes; with the 4-byte ID the header is 8 bytes.
        m_offset += 2;
        header.MessageId              = ReadUint();
        return header;
    }
            
    public byte ReadByte()
    {
        return m_data[m_offset++];
    }

    public uint ReadUint()
    {
        // Bytes 01 02 00 00 decode to 0x0201, which is 513.
        uint value =
            Convert.ToUInt32(m_data[m_offset + 0]) |
            Convert.ToUInt32(m_data[m_offset + 1]) << 8 |
            Convert.ToUInt32(m_data[m_offset + 2]) << 16 |
            Convert.ToUInt32(m_data[m_offset + 3]) << 24;
        m_offset += 4;
                
        return value;
    }

    public Guid ReadGuid()
    {
        var guidBytes = new byte[16];

        Array.Copy(m_data, m_offset, guidBytes, 0, 16);
        m_offset += 16;

        return new Guid(guidBytes);
    }

    public string ReadString()
    {
        uint dynamicDataStartOffset = m_offset;

        uint offset = ReadUint();
        uint length = ReadUint();

        // The stored offset counts from the start of this field, not of the message. The cursor
        // moves only past the 8-byte field; the string bytes are reached through the offset.
        return length == 0 ? "" : Encoding.UTF8.GetString(m_data, (int)(dynamicDataStartOffset + offset), (int)length);
    }
}

} // namespace OZWebClient.Comm.MessageProtocol
