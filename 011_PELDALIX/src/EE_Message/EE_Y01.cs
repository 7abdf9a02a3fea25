/*
 * Builds a UY01 header from a record read by byte offsets. The first 18 bytes are an eight-byte
 * user-defined value, a six-byte message time and a four-byte status code, all copied from the
 * record. These are followed by a four-byte value under a numeric tag, a ten-byte Cname and the
 * telephone area, number and extension. The record must encode to at least 50 bytes.
 */
using System.Text;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商上市公司開戶
    /// </summary>
    internal class EE_Y01 : EE_InheritanceMg.EE_PeldalixMessage
    {

        public EE_Y01(string val)
        {
            var arrByte = Encoding.Default.GetBytes(val);
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UY01"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "10"));
            Header.SetField(new StringField(MessageType, "01"));
            Header.SetField(new StringField(UserDefined, Encoding.Default.GetString(arrByte, 0, 8)));
            // The time comes from the record itself here, whereas the order and trade messages
            // stamp the current clock.
            Header.SetField(new StringField(MessageTime, Encoding.Default.GetString(arrByte, 8, 6)));
            Header.SetField(new StringField(StatusCode, Encoding.Default.GetString(arrByte, 14, 4)));
            // The numeric-tag field covers bytes 18 to 21, so Cname starts at byte 22.
            Header.SetField(new StringField(76, Encoding.Default.GetString(arrByte, 18, 4)));
            Header.SetField(new StringField(Cname, Encoding.Default.GetString(arrByte, 22, 10)));
            Header.SetField(new StringField(TelArea, Encoding.Default.GetString(arrByte, 32, 3)));
            Header.SetField(new StringField(TelNumber, Encoding.Default.GetString(arrByte, 35, 10)));
            Header.SetField(new StringField(TelExt, Encoding.Default.GetString(arrByte, 45, 5)));
        }
    }
}
