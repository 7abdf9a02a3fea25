/*
 * Builds a UP02 header from a fixed-width string holding a resend flag, the user-defined field
 * (1–8), a six-character symbol (9–14) and a five-character client order id (15–19).
 */
using QuickFix;
using QuickFix.Fields;
using System;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_P02 : EE_PeldalixMessage
    {

        public EE_P02(string val)
        {
            // Only an uppercase "Y" in the first position marks the message as a possible resend.
            bool vbool = (val.Substring(0, 1) == "Y");
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));  
            this.Header.SetField(new MsgType("UP02"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "08"));
            this.Header.SetField(new StringField(this.MessageType, "02"));
            this.Header.SetField(new StringField(this.UserDefined,val.Substring(1,8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));//for send ignore checkvalue
            this.Header.SetField(new PossResend(vbool));

            this.Header.SetField(new Symbol(val.Substring(9, 6)));
            // val needs at least 20 characters; anything past position 19 is ignored.
            this.Header.SetField(new ClOrdID(val.Substring(15, 5)));
        }
    }
}
