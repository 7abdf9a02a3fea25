/*
 * Builds the fixed header of a UL03 quote message: version, type, sender and target IDs from the
 * base class, then system 03, function 02 and message type 03, with eight zeros as the
 * user-defined value.
 */
using System;
using QuickFix.Fields;
using QuickFix.FIX44;


namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商集中交易市場報價
    /// </summary>
    internal class EE_L03 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_L03(string val)
        {
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UL03"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "02"));
            Header.SetField(new StringField(MessageType, "03"));
            Header.SetField(new StringField(UserDefined, "00000000"));
            // HHmmss is the local clock in six digits; for example, 09:05:07 gives 090507.
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, DateTime.Now.ToString("0001")));
        }
    }
}
