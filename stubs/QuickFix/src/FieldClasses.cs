// Stand-in for QuickFIX/n's boolean, int and timestamp fields and the named field classes that part 011 sets.
using System;
using System.Globalization;
using QuickFix.Fields.Converters;

namespace QuickFix.Fields
{
    public class BooleanField : FieldBase<bool>
    {
        public BooleanField(int in_tag, bool in_value) : base(in_tag, in_value) { }
        public override void FromString(string in_text)
        {
            if (in_text != "Y" && in_text != "N")
                throw new QuickFIXException("Tag " + Tag + ": '" + in_text + "' is not a boolean");
            Obj = in_text == "Y";
        }
        public override string ToString() { return Obj ? "Y" : "N"; }
    }

    public class IntField : FieldBase<int>
    {
        public IntField(int in_tag, int in_value) : base(in_tag, in_value) { }
        public override void FromString(string in_text)
        {
            int value;
            if (!int.TryParse(in_text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                throw new QuickFIXException("Tag " + Tag + ": '" + in_text + "' is not an int");
            Obj = value;
        }
    }

    /// <summary>A UTCTimestamp; with in_showMilliseconds false the milliseconds are left out.</summary>
    public class DateTimeField : FieldBase<DateTime>
    {
        private readonly bool m_showMilliseconds;
        public DateTimeField(int in_tag, DateTime in_value, bool in_showMilliseconds) : base(in_tag, in_value) { m_showMilliseconds = in_showMilliseconds; }
        public override void FromString(string in_text) { Obj = DateTimeConverter.ConvertToDateTime(in_text); }
        public override string ToString() { return Obj.ToString(m_showMilliseconds ? "yyyyMMdd-HH:mm:ss.fff" : "yyyyMMdd-HH:mm:ss", CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Each named field here takes its value in its constructor, and only RawData and RawDataLength
    /// can be built empty; QuickFIX/n gives every such field both an empty and a valued
    /// constructor.
    /// </summary>
    public sealed class BeginString : StringField { public BeginString(string in_value) : base(Tags.BeginString, in_value) { } }
    public sealed class SenderCompID : StringField { public SenderCompID(string in_value) : base(Tags.SenderCompID, in_value) { } }
    public sealed class TargetCompID : StringField { public TargetCompID(string in_value) : base(Tags.TargetCompID, in_value) { } }
    public sealed class MsgSeqNum : IntField { public MsgSeqNum(int in_value) : base(Tags.MsgSeqNum, in_value) { } }
    public sealed class SendingTime : DateTimeField { public SendingTime(DateTime in_value, bool in_showMilliseconds) : base(Tags.SendingTime, in_value, in_showMilliseconds) { } }
    public sealed class PossResend : BooleanField { public PossResend(bool in_value) : base(Tags.PossResend, in_value) { } }
    public sealed class Symbol : StringField { public Symbol(string in_value) : base(Tags.Symbol, in_value) { } }
    public sealed class Account : StringField { public Account(string in_value) : base(Tags.Account, in_value) { } }
    public sealed class ClOrdID : StringField { public ClOrdID(string in_value) : base(Tags.ClOrdID, in_value) { } }
    public sealed class ClientID : StringField { public ClientID(string in_value) : base(Tags.ClientID, in_value) { } }
    public sealed class OrderID : StringField { public OrderID(string in_value) : base(Tags.OrderID, in_value) { } }
    public sealed class QuoteID : StringField { public QuoteID(string in_value) : base(Tags.QuoteID, in_value) { } }
    public sealed class ExecBroker : StringField { public ExecBroker(string in_value) : base(Tags.ExecBroker, in_value) { } }
    public sealed class ContraBroker : StringField { public ContraBroker(string in_value) : base(Tags.ContraBroker, in_value) { } }
    public sealed class ContraTrader : StringField { public ContraTrader(string in_value) : base(Tags.ContraTrader, in_value) { } }
    public sealed class TradeReportID : StringField { public TradeReportID(string in_value) : base(Tags.TradeReportID, in_value) { } }
    public sealed class Text : StringField { public Text(string in_value) : base(Tags.Text, in_value) { } }
    public sealed class RawData : StringField { public RawData() : base(Tags.RawData) { } }
    public sealed class RawDataLength : IntField { public RawDataLength() : base(Tags.RawDataLength, 0) { } }
    public sealed class Side : CharField { public Side(char in_value) : base(Tags.Side, in_value) { } }
}
