/*
 * Builds a UC08 header from a fixed-width string. The first eight characters become the
 * user-defined field, and characters 8 to 11 become the status code.
 */
using System;
using QuickFix;
using QuickFix.Fields;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C08 : EE_PeldalixMessage
    {
        public EE_C08(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC08"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType, "08"));
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(0, 8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            // Unlike the sibling messages, the status comes from the caller. val must have at
            // least 12 characters, or Substring throws ArgumentOutOfRangeException.
            this.Header.SetField(new StringField(this.StatusCode,val.Substring(8,4)));//C08 only
            
        }
    }
}
