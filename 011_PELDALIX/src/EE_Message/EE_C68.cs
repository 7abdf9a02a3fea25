/*
 * Builds a UC68 header that carries only the common fields: the fixed system, function and message
 * codes, the first eight input characters as the user-defined field, the local time as HHmmss and
 * a zero status.
 */
using QuickFix;
using QuickFix.Fields;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C68 : EE_PeldalixMessage
    {
        public EE_C68(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC68"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType, "68"));
            // Input shorter than eight characters throws, and anything past the eighth character
            // is ignored.
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(0, 8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode,"0000"));
            
        }
    }
}
