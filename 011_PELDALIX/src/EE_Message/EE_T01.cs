/*
 * Builds a UT01 header from a fixed-width string holding a resend flag, the user-defined field
 * (1–8), the order (9–15), a raw tag 38 value (16–23) and the client order id (24–28). It also
 * sets an order id taken from the inherited orderNum rather than from the input.
 */
using QuickFix;
using QuickFix.Fields;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_T01 : EE_PeldalixMessage
    {

        public EE_T01(string val)
        {
            bool vbool = (val.Substring(0, 1) == "Y");
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UT01"));            
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "04"));
            this.Header.SetField(new StringField(this.MessageType, "01"));
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(1,8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));
            this.Header.SetField(new PossResend(vbool));

            // PadLeft widens the value to five characters with zeros, so "42" becomes "00042". A
            // value of five or more characters is kept as is.
            this.Header.SetField(new OrderID(this.orderNum.PadLeft(5, '0')));
            this.Header.SetField(new StringField(this.Order, val.Substring(9, 7)));
            this.Header.SetField(new StringField(38, val.Substring(16, 8)));
            // val needs at least 29 characters, or Substring throws here.
            this.Header.SetField(new ClOrdID(val.Substring(24, 5)));
        }
    }
}
