/*
 * Builds a UC70 header with the common fixed codes and a zero status, and puts the whole input
 * string, unsliced and of any length, in the user-defined field.
 */
using QuickFix;
using QuickFix.Fields;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C70 : EE_PeldalixMessage
    {
        public EE_C70(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC70"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType,"70"));
            this.Header.SetField(new StringField(this.UserDefined, val));
            // MessageTime is local clock time in 24-hour HHmmss form, so 14:05:09 becomes
            // "140509".
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));
            
        }
    }
}
