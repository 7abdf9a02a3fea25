/*
 * Builds a UY03 header from a byte-offset record with the same 18-byte lead as UY01: user-defined
 * value, message time and status code, all copied from the input. A six-byte symbol takes the
 * place of UY01's four-byte numeric-tag field. This moves Cname to byte 24 and the phone fields to
 * bytes 34, 37 and 47. The record must encode to at least 52 bytes.
 */
using System.Text;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商設定使用者維護交易功能或外資類使用者之法人機構名稱時
    /// </summary>
    internal class EE_Y03 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_Y03(string val)
        {
            var arrByte = Encoding.Default.GetBytes(val);
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UY03"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "10"));
            Header.SetField(new StringField(MessageType, "03"));
            Header.SetField(new StringField(UserDefined, Encoding.Default.GetString(arrByte, 0, 8)));
            Header.SetField(new StringField(MessageTime, Encoding.Default.GetString(arrByte, 8, 6)));
            Header.SetField(new StringField(StatusCode, Encoding.Default.GetString(arrByte, 14, 4)));
            Header.SetField(new Symbol(Encoding.Default.GetString(arrByte, 18, 6)));
            Header.SetField(new StringField(Cname, Encoding.Default.GetString(arrByte, 24, 10)));
            Header.SetField(new StringField(TelArea, Encoding.Default.GetString(arrByte, 34, 3)));
            Header.SetField(new StringField(TelNumber, Encoding.Default.GetString(arrByte, 37, 10)));
            Header.SetField(new StringField(TelExt, Encoding.Default.GetString(arrByte, 47, 5)));
        }
    }
}
