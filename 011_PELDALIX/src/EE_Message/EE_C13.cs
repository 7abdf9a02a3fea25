/*
 * Builds a UC13 header from a fixed-width string: the first eight characters are the user-defined
 * field and the next six are the symbol. The status is "0000" and the best-number field is the
 * constant "000".
 */
using QuickFix;
using QuickFix.Fields;
using System;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C13 : EE_PeldalixMessage
    {
        public EE_C13(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC13"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType, "13"));
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(0, 8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));

            // val needs at least 14 characters, or Substring throws here after the earlier header
            // fields have already been set.
            this.Header.SetField(new Symbol(val.Substring(8,6)));
            this.Header.SetField(new StringField(BestNo, "000"));

        }
    }
}
