/*
 * Builds a UTD03 header from a character-indexed record. After the resend flag, user-defined
 * value, client order ID, trade type and symbol, the record holds a buy block and then a sell
 * block. Each block has a ten-character value and an eight-character value under numeric tags,
 * then a broker ID, an investor ID and a claim number. The record must be at least 89 characters
 * long.
 */
using System;
using QuickFix.Fields;
using QuickFix.FIX44;


namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商集中市場刪單成交/改價成交/減量成交申報
    /// </summary>
    internal class EE_TD03 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_TD03(string val)
        {
            // As in UO01 and TD01, only an uppercase Y in the first position marks a resend.
            var possResend = val.Substring(0, 1) == "Y";
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UTD03"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "07"));
            Header.SetField(new StringField(MessageType, "03"));
            Header.SetField(new StringField(UserDefined, val.Substring(1, 8)));
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, "0000"));
            Header.SetField(new PossResend(possResend));
            Header.SetField(new ClOrdID(val.Substring(9, 5)));
            Header.SetField(new StringField(TradeTypes, val.Substring(14, 1)));
            Header.SetField(new Symbol(val.Substring(15, 6)));
            // The buy block covers indexes 21 to 54 and the sell block 55 to 88; both use widths
            // 10, 8, 4, 7 and 5 in the same order.
            Header.SetField(new StringField(132, val.Substring(21, 10)));
            Header.SetField(new StringField(134, val.Substring(31, 8)));
            Header.SetField(new StringField(BuyPartyBrokerID, val.Substring(39, 4)));
            Header.SetField(new StringField(BuyPartyInvestorID, val.Substring(43, 7)));
            Header.SetField(new StringField(BuyClaimNumber, val.Substring(50, 5)));
            Header.SetField(new StringField(133, val.Substring(55, 10)));
            Header.SetField(new StringField(135, val.Substring(65, 8)));
            Header.SetField(new StringField(SellPartyBrokerID, val.Substring(73, 4)));
            Header.SetField(new StringField(SellPartyInvestorID, val.Substring(77, 7)));
            Header.SetField(new StringField(SellClaimNumber, val.Substring(84, 5)));
        }
    }
}
