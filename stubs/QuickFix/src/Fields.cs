// Stand-in for QuickFIX/n's fields (QuickFix.Fields): tags, typed fields and the timestamp converter.
using System;
using System.Globalization;

namespace QuickFix
{
    public class QuickFIXException : Exception
    {
        public QuickFIXException(string in_message) : base(in_message) { }
    }
}

namespace QuickFix.Fields
{
    /// <summary>
    /// IField is an interface here that carries only Tag and ToString; in QuickFIX/n it is an
    /// abstract class that also declares toStringField, getLength and getTotal.
    /// </summary>
    public interface IField
    {
        int Tag { get; }
        /// <summary>The value as it stands on the wire.</summary>
        string ToString();
    }

    public static class Tags
    {
        public const int BeginString = 8;
        public const int BodyLength = 9;
        public const int CheckSum = 10;
        public const int MsgSeqNum = 34;
        public const int MsgType = 35;
        public const int SenderCompID = 49;
        public const int SendingTime = 52;
        public const int Symbol = 55;
        public const int TargetCompID = 56;
        public const int Account = 1;
        public const int ClOrdID = 11;
        public const int OrderID = 37;
        public const int OrderQty = 38;
        public const int Price = 44;
        public const int PossResend = 97;
        public const int Side = 54;
        public const int Text = 58;
        public const int ExecBroker = 76;
        public const int RawDataLength = 95;
        public const int RawData = 96;
        public const int ClientID = 109;
        public const int QuoteID = 117;
        public const int ContraBroker = 375;
        public const int ContraTrader = 337;
        public const int TradeReportID = 571;
    }

    public abstract class FieldBase<T> : IField
    {
        protected FieldBase(int in_tag, T in_value) { Tag = in_tag; Obj = in_value; }
        public int Tag { get; private set; }
        public T Obj { get; set; }
        public T getValue() { return Obj; }
        public void setValue(T in_value) { Obj = in_value; }
        /// <summary>Sets the value from its wire text; throws QuickFIXException when it does not convert.</summary>
        public abstract void FromString(string in_text);
        public override string ToString() { return Convert.ToString(Obj, CultureInfo.InvariantCulture); }
    }

    public class StringField : FieldBase<string>
    {
        public StringField(int in_tag) : base(in_tag, "") { }
        public StringField(int in_tag, string in_value) : base(in_tag, in_value) { }
        public override void FromString(string in_text) { Obj = in_text; }
    }

    public class CharField : FieldBase<char>
    {
        public CharField(int in_tag) : base(in_tag, '\0') { }
        public CharField(int in_tag, char in_value) : base(in_tag, in_value) { }
        public override void FromString(string in_text)
        {
            if (in_text == null || in_text.Length != 1)
                throw new QuickFIXException("Tag " + Tag + ": '" + in_text + "' is not a char");
            Obj = in_text[0];
        }
    }

    public class DecimalField : FieldBase<decimal>
    {
        public DecimalField(int in_tag) : base(in_tag, 0m) { }
        public DecimalField(int in_tag, decimal in_value) : base(in_tag, in_value) { }
        public override void FromString(string in_text)
        {
            decimal value;
            if (!decimal.TryParse(in_text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new QuickFIXException("Tag " + Tag + ": '" + in_text + "' is not a decimal");
            Obj = value;
        }
    }

    public sealed class MsgType : StringField
    {
        public MsgType() : base(Tags.MsgType) { }
        public MsgType(string in_value) : base(Tags.MsgType, in_value) { }
    }
}

namespace QuickFix.Fields.Converters
{
    public static class DateTimeConverter
    {
        private static readonly string[] g_formats =
        {
            "yyyyMMdd-HH:mm:ss", "yyyyMMdd-HH:mm:ss.fff", "yyyyMMdd-HH:mm:ss.ffffff", "yyyyMMdd-HH:mm:ss.fffffff"
        };

        /// <summary>
        /// Reads a FIX UTCTimestamp (seconds, milli-, micro- or nanoseconds; nanoseconds are cut to
        /// ticks). The result is UTC.
        /// </summary>
        public static DateTime ConvertToDateTime(string in_text)
        {
            string text = in_text ?? "";
            int dot = text.IndexOf('.');
            if (dot != -1 && text.Length - dot - 1 > 7)
                text = text.Substring(0, dot + 8);

            DateTime result;
            if (!DateTime.TryParseExact(text, g_formats, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out result))
                throw new QuickFIXException("Cannot convert '" + in_text + "' to a UTCTimestamp");
            return result;
        }
    }
}
