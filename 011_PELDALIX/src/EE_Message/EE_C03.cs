/*
 * Builds a UC03 message header from the session identifiers, the fixed system, function and
 * message codes, the caller's whole string as the user-defined field, the local send time and a
 * zero status. The input is not sliced, so a string of any length is accepted.
 */
using QuickFix;
using QuickFix.Fields;
using System;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C03 : EE_PeldalixMessage
    {
        public EE_C03(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC03"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType, "03"));
            this.Header.SetField(new StringField(this.UserDefined, val));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));

            // The symbol and best-number values are constants here, not taken from the input.
            this.Header.SetField(new Symbol("??????"));//ID        
            this.Header.SetField(new StringField(BestNo, "000"));
        }
    }
}
