/*
 * Builds a UC10 header by slicing a fixed-width string into consecutive fields: user-defined
 * (0–7), symbol (8–13), broker (14–17), client (18–22), account (23–29), start time (30–35) and
 * end time (36–41).
 */
using QuickFix;
using QuickFix.Fields;
using System;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_C10 : EE_PeldalixMessage
    {
        public EE_C10(string val)
        {
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UC10"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "05"));
            this.Header.SetField(new StringField(this.MessageType, "10"));
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(0, 8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));

            // Each slice starts where the previous one ended, so the input needs at least 42
            // characters. A shorter input makes Substring throw partway through, and widening one
            // field shifts every offset after it.
            this.Header.SetField(new Symbol(val.Substring(8,6)));
            this.Header.SetField(new ExecBroker(val.Substring(14, 4)));
            this.Header.SetField(new ClientID(val.Substring(18, 5)));
            this.Header.SetField(new Account(val.Substring(23, 7)));
            this.Header.SetField(new StringField(StartTime, val.Substring(30, 6)));
            this.Header.SetField(new StringField(EndTime, val.Substring(36, 6)));            


        }
    }
}
