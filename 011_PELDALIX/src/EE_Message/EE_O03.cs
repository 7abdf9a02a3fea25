/*
 * Builds a UO03 header from a fixed-width record. Unlike UO01, this record opens with the
 * eight-character user-defined value, then the resend flag, a seven-character order field and a
 * five-character client order ID.
 */
using System;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商集中市場刪單/改價/減量
    /// </summary>
    internal class EE_O03 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_O03(string val)
        {
            // The resend flag sits at index 8 here, not 0, so the record must be at least 21
            // characters long.
            var possResend = val.Substring(8, 1) == "Y";
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UO03"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "03"));
            Header.SetField(new StringField(MessageType, "03"));
            Header.SetField(new StringField(UserDefined, val.Substring(0, 8)));
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, "0000"));
            Header.SetField(new PossResend(possResend));
            Header.SetField(new StringField(Order, val.Substring(9, 7)));
            Header.SetField(new ClOrdID(val.Substring(16, 5)));
        }
    }
}
