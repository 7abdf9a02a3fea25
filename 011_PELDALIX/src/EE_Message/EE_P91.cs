/*
 * Builds a UP91 header from a pipe-separated string rather than from fixed offsets. It also adds a
 * four-hex-digit check code computed over the stock number, both shares, the quote tag and the
 * memo.
 */
using QuickFix;
using QuickFix.Fields;
using System;
using System.Linq;
using PELDALIX.EE_Message.EE_InheritanceMg;

namespace PELDALIX.EE_Message
{
    internal class EE_P91 : EE_PeldalixMessage
    {

        public EE_P91(string val)
        {
            // With exactly two parts, the quote tag is empty and both shares are "0". Any other
            // count needs at least five parts, and a sixth part becomes the memo.
            string[] arrInput = val.Split('|');
            string exchangeCode = arrInput[0].ToString();
            string stockNo = arrInput[1].ToString();
            string QuoteTag1 = arrInput.Count() == 2?"" : arrInput[2].ToString();
            string buyBidShare = arrInput.Count() == 2 ? "0" : arrInput[3].ToString();
            string sellBidShare = arrInput.Count() == 2 ? "0" : arrInput[4].ToString();
            string memo = arrInput.Count() <= 5? "" : arrInput[5].ToString();
            // The field order matters: "X|1234" gives "1234"+"0"+"0", so "123400" is what gets
            // checked.
            string checkCode1 = stockNo + buyBidShare + sellBidShare + QuoteTag1 + memo;
            string checkCode = MakeCheckCode(checkCode1);
            this.Header.SetField(new BeginString(this.PELDALIX_FixVersion));  
            this.Header.SetField(new MsgType("UP91"));
            this.Header.SetField(new SenderCompID(this.sID));//sid
            this.Header.SetField(new TargetCompID(this.tID));//target id

            this.Header.SetField(new StringField(this.SystemType, "03"));
            this.Header.SetField(new StringField(this.FunctionID, "08"));
            this.Header.SetField(new StringField(this.MessageType, "91"));
            this.Header.SetField(new StringField(this.UserDefined, exchangeCode));
            this.Header.SetField(new StringField(this.MessageTime, System.DateTime.Now.ToString("HHmmss")));
            this.Header.SetField(new StringField(this.StatusCode, "0000"));

            this.Header.SetField(new Symbol(stockNo));
            this.Header.SetField(new StringField(132, buyBidShare));
            this.Header.SetField(new StringField(133, sellBidShare));
            this.Header.SetField(new StringField(this.QuoteTag, QuoteTag1));
            this.Header.SetField(new Text(memo));
            this.Header.SetField(new StringField(this.CheckCode, checkCode));

          }
        /// <summary>
        /// The input is encoded as Big5, so a non-ASCII memo contributes its multi-byte encoding to
        /// the code.
        /// </summary>
        private string MakeCheckCode(string sInput)
        {
            string HexCode;
            int checkCode;
            byte[] bInput;
            byte[] rValue;
            char[] bHexCode = new char[4];
            HexCode = "0123456789ABCDEF";
            bInput = System.Text.Encoding.GetEncoding("Big5").GetBytes(sInput);
            rValue = System.Text.Encoding.GetEncoding("Big5").GetBytes("TP");
            for (int i = 0; i < bInput.Length; i++)
            {
                // Even-indexed bytes update rValue[0] and odd-indexed bytes update rValue[1]. Each
                // adds its partner XOR the byte times 13 XOR the byte shifted right by its own low
                // two bits, and byte arithmetic wraps modulo 256.
                rValue[i & 1] += (byte)(rValue[1 - (i & 1)] ^ (bInput[i] * 13) ^ (bInput[i] >> (bInput[i] & 3)));
            }

            checkCode = rValue[1] << 8 | rValue[0];

            // rValue[1] is the high byte, and the nibbles fill from the right, so 0x1A2B becomes
            // "1A2B".
            bHexCode[3] = HexCode[checkCode & 15];
            bHexCode[2] = HexCode[(checkCode >>= 4) & 15];
            bHexCode[1] = HexCode[(checkCode >>= 4) & 15];
            bHexCode[0] = HexCode[(checkCode >>= 4) & 15];

            return new string(bHexCode);
        }
    }
}
