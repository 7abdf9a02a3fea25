/*
 * Builds a UY05 header from a byte-offset record. It shares the 18-byte lead of user-defined
 * value, time and status with UY01 and UY03. It then reads the trader number, a numeric-tag value,
 * password, broker index, Cname, Elastname, Efirstname, phone fields, user type and three one-byte
 * flags, followed by a five-byte LastUpdateBy. The record must encode to at least 105 bytes.
 */
using System.Text;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商非上市公司開戶
    /// </summary>
    internal class EE_Y05 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_Y05(string val)
        {
            var arrByte = Encoding.Default.GetBytes(val);
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UY05"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "10"));
            Header.SetField(new StringField(MessageType, "05"));
            Header.SetField(new StringField(UserDefined, Encoding.Default.GetString(arrByte, 0, 8)));
            Header.SetField(new StringField(MessageTime, Encoding.Default.GetString(arrByte, 8, 6)));
            Header.SetField(new StringField(StatusCode, Encoding.Default.GetString(arrByte, 14, 4)));
            Header.SetField(new StringField(TraderNo, Encoding.Default.GetString(arrByte, 18, 5)));
            // The numeric-tag value covers bytes 23 to 30, between the five-byte trader number and
            // the eight-byte password.
            Header.SetField(new StringField(109, Encoding.Default.GetString(arrByte, 23, 8)));
            Header.SetField(new StringField(UserPassword, Encoding.Default.GetString(arrByte, 31, 8)));
            Header.SetField(new StringField(BrokerIndex, Encoding.Default.GetString(arrByte, 39, 5)));
            Header.SetField(new StringField(Cname, Encoding.Default.GetString(arrByte, 44, 10)));
            Header.SetField(new StringField(Elastname, Encoding.Default.GetString(arrByte, 54, 8)));
            Header.SetField(new StringField(Efirstname, Encoding.Default.GetString(arrByte, 62, 12)));
            Header.SetField(new StringField(TelArea, Encoding.Default.GetString(arrByte, 74, 3)));
            Header.SetField(new StringField(TelNumber, Encoding.Default.GetString(arrByte, 77, 10)));
            Header.SetField(new StringField(TelExt, Encoding.Default.GetString(arrByte, 87, 5)));
            Header.SetField(new StringField(UserType, Encoding.Default.GetString(arrByte, 92, 5)));
            // Bytes 97, 98 and 99 each hold one character: current status, next-day status and
            // data type.
            Header.SetField(new StringField(CurrentStatus, Encoding.Default.GetString(arrByte, 97, 1)));
            Header.SetField(new StringField(NextDayStatus, Encoding.Default.GetString(arrByte, 98, 1)));
            // LastUpdateBy covers bytes 100 to 104, after the data-type byte at 99 that the next
            // line reads, so nothing from byte 105 onward is read.
            Header.SetField(new StringField(LastUpdateBy, Encoding.Default.GetString(arrByte, 100, 5)));
            Header.SetField(new StringField(DataType, Encoding.Default.GetString(arrByte, 99, 1)));


        }
    }
}
