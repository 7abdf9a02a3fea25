/*
 * Builds a UP01 header from a fixed-width quote string: a resend flag, the user-defined field, the
 * client order id and the symbol. Then come a buy block and a sell block, each with a
 * ten-character price, a one-character delta type and an eight-character size, followed by a
 * one-character quote tag.
 */
using QuickFix;
using QuickFix.Fields;
using System;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_P01 : EE_PeldalixMessage
    {

        public EE_P01(string val)
        {
            bool vbool = (val.Substring(0, 1) == "Y");
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));  
            this.Header.SetField(new MsgType("UP01"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "08"));
            this.Header.SetField(new StringField(this.MessageType, "01"));
            this.Header.SetField(new StringField(this.UserDefined,val.Substring(1,8)));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));//for send ignore checkvalue
            
            this.Header.SetField(new ClOrdID(val.Substring(9, 5)));
            this.Header.SetField(new Symbol(val.Substring(14, 6)));            
            // Convert.ToDecimal throws FormatException when a price or size slice is not numeric,
            // so a malformed quote stops construction here, before any quote field is written.
            Decimal priceA = Convert.ToDecimal(val.Substring(20, 10));
            Decimal shareA = Convert.ToDecimal(val.Substring(31, 8));
            Decimal priceB = Convert.ToDecimal(val.Substring(39, 10));
            Decimal shareB = Convert.ToDecimal(val.Substring(50, 8));

            // The offsets interleave: buy price 20–29, buy delta 30, buy size 31–38, sell price
            // 39–48, sell delta 49, sell size 50–57 and quote tag 58. val therefore needs at least
            // 59 characters.
            this.Header.SetField(new StringField(132, val.Substring(20, 10)));
            this.Header.SetField(new StringField(this.BuyDeltaType, val.Substring(30, 1)));

            this.Header.SetField(new StringField(134, val.Substring(31, 8)));
            this.Header.SetField(new StringField(133, val.Substring(39, 10)));
            this.Header.SetField(new StringField(this.SellDeltaType, val.Substring(49, 1)));

            this.Header.SetField(new StringField(135, val.Substring(50, 8)));
            this.Header.SetField(new StringField(this.QuoteTag, val.Substring(58, 1)));

            // PossResend comes from the first character, and only "Y" gives true.
            this.Header.SetField(new PossResend(vbool));

        }
    }
}
