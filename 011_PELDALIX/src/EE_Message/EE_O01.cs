/*
 * Turns a fixed-width order record into a UO01 header, reading each field by character index.
 * Fields are copied as text without trimming: a resend flag, an eight-character user-defined
 * value, then broker, quote ID, account, symbol, order kind, side, price, quantity and client
 * order ID. The record must be at least 56 characters long, or Substring throws
 * ArgumentOutOfRangeException.
 */
using System;
using QuickFix.Fields;
using QuickFix.FIX44;

namespace PELDALIX.EE_Message
{
    /// <summary>
    /// 證券商集中市場委託
    /// </summary>
    internal class EE_O01 : EE_InheritanceMg.EE_PeldalixMessage
    {
        public EE_O01(string val)
        {
            // Only an exact uppercase Y at index 0 sets the resend flag; any other character, such
            // as N, a lowercase y or a space, gives false.
            var possResend = val.Substring(0, 1) == "Y";
            Header.SetField(new BeginString(PELDALIX_FixVersion));
            Header.SetField(new MsgType("UO01"));
            Header.SetField(new SenderCompID(sID));
            Header.SetField(new TargetCompID(tID));
            Header.SetField(new StringField(SystemType, "03"));
            Header.SetField(new StringField(FunctionID, "03"));
            Header.SetField(new StringField(MessageType, "01"));
            Header.SetField(new StringField(UserDefined, val.Substring(1, 8)));
            Header.SetField(new StringField(MessageTime, DateTime.Now.ToString("HHmmss")));
            Header.SetField(new StringField(StatusCode, "0000"));
            Header.SetField(new PossResend(possResend));
            Header.SetField(new ExecBroker(val.Substring(9, 4)));
            Header.SetField(new QuoteID(val.Substring(13, 5)));
            Header.SetField(new Account(val.Substring(18, 7)));
            Header.SetField(new Symbol(val.Substring(25, 6)));
            Header.SetField(new StringField(OrderKind, val.Substring(31, 1)));
            // The side is a single character taken from index 32, so Convert.ToChar always
            // receives a one-character string here.
            Header.SetField(new Side(Convert.ToChar(val.Substring(32, 1))));
            Header.SetField(new StringField(Tags.Price, val.Substring(33, 10)));
            Header.SetField(new StringField(Tags.OrderQty, val.Substring(43, 8)));
            Header.SetField(new ClOrdID(val.Substring(51, 5)));
        }
    }
}
