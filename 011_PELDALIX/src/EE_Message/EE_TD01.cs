/*
 * Builds a UTD01 header from a fixed-width record whose offsets count bytes, not characters. The
 * string is encoded once with the default encoding, and each field is decoded back from its byte
 * range. The fields are a resend flag, user-defined value, client order ID, symbol, price,
 * quantity, side, contra broker and trader, trade type, a 400-byte description and a trade report
 * ID. The record must encode to at least 456 bytes, or GetString throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Text;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商集中市場報價及委託成交申報
    /// </summary>
    internal class EE_TD01 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_TD01(string val)
        {
            // Byte offsets matter when the encoding uses more than one byte for some characters:
            // each such character fills two or more positions, so character indexes would drift
            // from the layout.
            var arrByte = Encoding.Default.GetBytes(val);
            var possResend = Encoding.Default.GetString(arrByte, 0, 1) == "Y";
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UTD01"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "07"));
            Header.SetField(new StringField(MessageType, "01"));
            Header.SetField(new StringField(UserDefined, Encoding.Default.GetString(arrByte, 1, 8)));
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, "0000"));
            Header.SetField(new PossResend(possResend));
            Header.SetField(new ClOrdID(Encoding.Default.GetString(arrByte, 9, 5)));
            Header.SetField(new Symbol(Encoding.Default.GetString(arrByte, 14, 6)));
            Header.SetField(new StringField(Tags.Price, Encoding.Default.GetString(arrByte, 20, 10)));
            Header.SetField(new StringField(Tags.OrderQty, Encoding.Default.GetString(arrByte, 30, 8)));
            Header.SetField(new Side(Convert.ToChar(Encoding.Default.GetString(arrByte, 38, 1))));
            Header.SetField(new ContraBroker(Encoding.Default.GetString(arrByte, 39, 4))); //交易相對證券商代號
            Header.SetField(new ContraTrader(Encoding.Default.GetString(arrByte, 43, 7))); //交易相對營業員帳號
            Header.SetField(new StringField(TradeTypes, Encoding.Default.GetString(arrByte, 50, 1)));
            // The description covers bytes 51 to 450, so the trade report ID starts at byte 451.
            Header.SetField(new StringField(ApprovedDesc, Encoding.Default.GetString(arrByte, 51, 400)));
            Header.SetField(new TradeReportID(Encoding.Default.GetString(arrByte, 451, 5)));
        }
    }
}
