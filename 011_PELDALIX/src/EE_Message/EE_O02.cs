/*
 * Builds a UO02 header from a fixed-width string. It starts with a one-character resend flag,
 * followed by the user-defined field (1–8), the client order id (9–13), the order (14–20) and two
 * raw numeric tags of ten and eight characters.
 */
using QuickFix;
using QuickFix.Fields;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_O02 : EE_PeldalixMessage
    {

        public EE_O02(string val)
        {
            // Only an uppercase "Y" sets PossResend to true; any other first character, including
            // "y", gives false.
            bool vbool = (val.Substring(0, 1) == "Y");
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));
            this.Header.SetField(new MsgType("UO02"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "03"));
            this.Header.SetField(new StringField(this.MessageType, "02"));
            this.Header.SetField(new StringField(this.UserDefined, val.Substring(1, 8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));//for send ignore checkvalue
            this.Header.SetField(new PossResend(vbool));

            this.Header.SetField(new ClOrdID(val.Substring(9,5)));
            this.Header.SetField(new StringField(this.Order, val.Substring(14,7)));
            // Tags 44 and 38 are written as raw text, so their padding passes through unchanged.
            // val must have at least 39 characters.
            this.Header.SetField(new StringField(44, val.Substring(21, 10)));
            this.Header.SetField(new StringField(38, val.Substring(31, 8)));

        }
    }
}
