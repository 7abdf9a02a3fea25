using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuickFix;
using QuickFix.Fields;
using QuickFix.DataDictionary;
using VALNOLIN.DotNet;
using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
    /// <summary>
    /// Pairs the dictionary for session-level fields with the one for application fields. The
    /// single-argument constructor puts one dictionary in both fields. Either field may be null,
    /// and the FIXUtil lookups check for that before use.
    /// </summary>
    public struct FIXDictionary
    {
        public readonly DataDictionary SessionDictionary;
        public readonly DataDictionary AppDictionary;

        public FIXDictionary(DataDictionary in_sessionDictionary, DataDictionary in_appDictionary)
        {
            SessionDictionary = in_sessionDictionary;
            AppDictionary = in_appDictionary;
        }

        public FIXDictionary(DataDictionary in_dictionary)
        {
            SessionDictionary = in_dictionary;
            AppDictionary = in_dictionary;
        }
    }

    public static class SessionExtensions
    {
        public static FIXDictionary GetFIXDictionary(this Session in_session)
        {
            return new FIXDictionary(in_session.SessionDataDictionary, in_session.ApplicationDataDictionary);
        }
    }

    public static class MessageExtensionMethods
    {
        public static string GetBeginString(this QuickFix.Message in_msg)
        {
            return in_msg.Header.GetField(Tags.BeginString);
        }

        public static string GetMessageType(this QuickFix.Message in_msg)
        {
            return in_msg.Header.GetField(Tags.MsgType);
        }

        public static string GetSenderID(this QuickFix.Message in_msg)
        {
            return in_msg.Header.GetField(Tags.SenderCompID) as string;
        }

        public static string GetSendTimestampString(this QuickFix.Message in_msg)
        {
            return in_msg.Header.GetField(Tags.SendingTime) as string;
        }

        /// <summary>
        /// Reads SendingTime from the header as text and converts it with QuickFIX's
        /// DateTimeConverter. Unlike ExtractFIXSendingTimeUTC, this method does not set the Kind of
        /// the result.
        /// </summary>
        public static System.DateTime GetSendTimestampUTC(this QuickFix.Message in_msg)
        {
            string sendingTimeString = GetSendTimestampString(in_msg);
            return QuickFix.Fields.Converters.DateTimeConverter.ConvertToDateTime(sendingTimeString);
        }
    }

    public static class FieldMapExtensionMethods
    {
        /// <summary>
        /// A default instance of the field type supplies the tag. GetField fills that instance from
        /// the map, and its value is returned.
        /// </summary>
        public static string GetString<FieldType>(this QuickFix.FieldMap in_fields)
            where FieldType : QuickFix.Fields.StringField, new()
        {
            FieldType instance = new FieldType();
            return in_fields.GetField(instance).getValue();
        }

        public static char GetChar<FieldType>(this QuickFix.FieldMap in_fields)
            where FieldType : QuickFix.Fields.CharField, new()
        {
            FieldType instance = new FieldType();
            return in_fields.GetField(instance).getValue();
        }

        public static decimal GetDecimal<FieldType>(this QuickFix.FieldMap in_fields)
            where FieldType : QuickFix.Fields.DecimalField, new()
        {
            FieldType instance = new FieldType();
            return in_fields.GetField(instance).getValue();
        }

        /// <summary>
        /// The fresh instance only names the tag, so presence is tested without reading or
        /// converting a value.
        /// </summary>
        public static bool IsSet<FieldType>(this QuickFix.FieldMap in_fields)
            where FieldType : QuickFix.Fields.IField, new()
        {
            FieldType instance = new FieldType();
            return in_fields.IsSetField(instance);
        }
    }

    public static class FIXUtil
    {
        /// <summary>
        /// SOH is the standard FIX field delimiter. ExtractFixMessage appends it, and
        /// NormalizeFieldSeparators writes it in place of whitespace.
        /// </summary>
        public const char FIX_FIELD_SEPARATOR = (char)1;
        public const char FIX_KEYVALUE_SEPARATOR = '=';
        public static readonly TimeSpan TIMESPAN_ZERO_MS = TimeSpan.FromMilliseconds(0);

        //We currently only accept FIX messages
        private static string[] g_fixBeginStrings = new string[]{
            "8=FIX.4.0",
            "8=FIX.4.1",
            "8=FIX.4.2",
            "8=FIX.4.3",
            "8=FIX.4.4",
            "8=FIXT.1.1"
        };

        /// <summary>
        /// Begin strings are tried in list order, and only the first occurrence of each is checked.
        /// If that occurrence is not followed by SOH or whitespace, the search moves to the next
        /// version rather than to a later occurrence of the same one. Returns null when no
        /// candidate qualifies.
        /// </summary>
        public static string ExtractFixMessage(string in_textLine)
        {
            //Fix messages always begin with the begin string field
            foreach (string fixBeginString in g_fixBeginStrings)
            {
                int beginPosition = in_textLine.IndexOf(fixBeginString);

                if (beginPosition != -1)
                {
                    //Look ahead at least one character and verify that is is one of two:
                    // (1) a FIX field separator (ascii 0x01) is found directly after BeginString, or
                    // (2) a whitespace (which is potentially a FIX field separator after normalization)
                    int position = beginPosition + fixBeginString.Length;

                    if (position < in_textLine.Length &&
                        (in_textLine[position] == FIX_FIELD_SEPARATOR ||
                        Char.IsWhiteSpace(in_textLine[position])))
                    {
                        string fixString = in_textLine.Substring(beginPosition);
                        // The single character after BeginString decides whether to normalize. An
                        // SOH there means the message already uses real separators and is kept as
                        // is.
                        bool normalizeFieldSeparators = Char.IsWhiteSpace(in_textLine[position]);

                        if (normalizeFieldSeparators)
                            fixString = NormalizeFieldSeparators(fixString);

                        //Cut any extra text that might come around the FIX message.
                        //Note here that this routine doesn't really, technically care (yet) whether the FIX string is valid or not
                        int checksumFieldPosition = fixString.IndexOf(FIX_CHECKSUM_STRING);

                        if (checksumFieldPosition != -1)
                        {
                            // The checksum marker is four characters (SOH, '1', '0', '=') and the
                            // FIX checksum value is three digits, so 7 spans the whole field. For
                            // example, a marker at 40 keeps characters 0 to 46, and then one SOH
                            // is appended. Math.Min keeps the cut in range when the line ends
                            // early.
                            int closeMsgPosition = checksumFieldPosition + 7;
                            return fixString.Substring(0, Math.Min(closeMsgPosition, fixString.Length)) + FIX_FIELD_SEPARATOR;
                        }
                        else
                            return fixString;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces a whitespace character with SOH wherever it directly precedes a run of digits
        /// followed by '='. For '8=FIX.4.2 9=65', the '=' at 11 walks back past '9' at 10 to the
        /// space at 9, which becomes SOH. The '=' at 1 walks past '8' to index -1, so nothing
        /// changes there.
        /// </summary>
        private static string NormalizeFieldSeparators(string in_fixString)
        {
            //Avoid heap allocations becuase of continuous string concatenation
            StringBuilder builder = new StringBuilder(in_fixString);

            //This LINQ query locates all '=' chars and returns their index in the string, and then filters out any non-existent '=' char.
            // This is a pretty nifty way to do it!

            IEnumerable<int> keyValueSeparatorIndexList = in_fixString
                .Select((chr, index) => (chr == FIX_KEYVALUE_SEPARATOR) ? index : -1)
                .Where(index => index != -1);

            // Indices come from the unchanged input string while writes go to the builder. Each
            // write swaps one character for one, so the two stay aligned.
            foreach (int sepIndex in keyValueSeparatorIndexList)
            {
                //We keep track of the separator index, and go backwards until we find a left-hand side length indicator.
                int lhsIndex = sepIndex - 1;

                while (lhsIndex >= 0 && char.IsDigit(in_fixString[lhsIndex]))
                {
                    --lhsIndex;
                }

                if (lhsIndex >= 0 && Char.IsWhiteSpace(in_fixString[lhsIndex]))
                    builder[lhsIndex] = FIX_FIELD_SEPARATOR;
            }

            return builder.ToString();
        }

        private static readonly string FIX_CHECKSUM_STRING = FIX_FIELD_SEPARATOR + Convert.ToString(Tags.CheckSum) + FIX_KEYVALUE_SEPARATOR;

        /// <summary>
        /// Looks in the session dictionary first, then the application one, and falls back to the
        /// decimal tag number. For example, tag 35 with no dictionary gives "35".
        /// </summary>
        public static string GetFixFieldNameFromTag(int in_fieldTag, FIXDictionary in_dictionary)
        {
            //Sometimes a dictionary is not available. This can happen if the message has a custom dictionary, defined
            // by a BeginString field.

            if (in_dictionary.SessionDictionary != null && in_dictionary.SessionDictionary.FieldsByTag.ContainsKey(in_fieldTag))
            {
                DDField field = in_dictionary.SessionDictionary.FieldsByTag[in_fieldTag];
                return field.Name;
            }

            if (in_dictionary.AppDictionary != null && in_dictionary.AppDictionary.FieldsByTag.ContainsKey(in_fieldTag))
                return in_dictionary.AppDictionary.FieldsByTag[in_fieldTag].Name;

            return Convert.ToString(in_fieldTag);
        }

        /// <summary>
        /// Uses the same lookup order as GetFixFieldNameFromTag. A value with no enum entry, or a
        /// tag with no dictionary, comes back unchanged.
        /// </summary>
        public static string GetFixFieldEnumString(int in_fieldTag, string in_fieldValue, FIXDictionary in_dictionary)
        {
            if (in_dictionary.SessionDictionary != null && in_dictionary.SessionDictionary.FieldsByTag.ContainsKey(in_fieldTag))
            {
                DDField field = in_dictionary.SessionDictionary.FieldsByTag[in_fieldTag];

                if (field.HasEnums() && field.EnumDict.ContainsKey(in_fieldValue))
                {
                    return field.EnumDict[in_fieldValue];
                }
            }

            if (in_dictionary.AppDictionary != null && in_dictionary.AppDictionary.FieldsByTag.ContainsKey(in_fieldTag))
            {
                DDField appField = in_dictionary.AppDictionary.FieldsByTag[in_fieldTag];

                if (appField.HasEnums() && appField.EnumDict.ContainsKey(in_fieldValue))
                    return appField.EnumDict[in_fieldValue];
            }

            return in_fieldValue;
        }

        /// <summary>
        /// Collects the value of each field whose tag is Symbol (55) into a set, so a symbol
        /// repeated in the message appears once. The order in which the set enumerates is not
        /// defined.
        /// </summary>
        public static IEnumerable<string> GetMessageSymbols(FIXMessage in_message)
        {
            HashSet<string> symbols = new HashSet<string>();

            foreach (FIXMessage.FIXField field in in_message)
            {
                if (field.Tag == SymbolTagString)
                    symbols.Add(field.Value);
            }

            return symbols;
        }

        private static readonly string SymbolTagString = QuickFix.Fields.Tags.Symbol.ToString();

        /// <summary>
        /// Matches the tag only where it starts the text or follows SOH or a space, and only when
        /// '=' comes directly after it. In '152=A 52=B ' with tag '52', the hit at 1 is rejected
        /// because '1' precedes it. The next search from 3 finds 6, and the value runs from 9 to
        /// the space at 10, giving 'B'. A matching field with no delimiter after its value yields
        /// null.
        /// </summary>
        public static string ExtractSingleFIXField(string in_message, string in_fieldTag)
        {
            if (string.IsNullOrEmpty(in_message))
                return null;

            char[] DELIMITERS = new char[] { '\x0001', ' ' };

            int checksumPosition = in_message.IndexOf(in_fieldTag);

            for (int fieldStart = checksumPosition;
                fieldStart != -1;
                fieldStart = in_message.IndexOf(in_fieldTag, fieldStart + in_fieldTag.Length))
            {
                bool validPrefix = fieldStart == 0 || DELIMITERS.Contains(in_message[fieldStart - 1]);
                int equalsPos = fieldStart + in_fieldTag.Length;
                bool validAssignment = equalsPos < in_message.Length && in_message[equalsPos] == FIX_KEYVALUE_SEPARATOR;

                if (validPrefix && validAssignment)
                {
                    int valueStart = equalsPos + 1;
                    int valueEnd = in_message.IndexOfAny(DELIMITERS, valueStart);

                    if (valueEnd == -1)
                        return null;

                    string value = in_message.Substring(valueStart, valueEnd - valueStart);
                    return value;
                }
            }

            return null;
        }

        private static readonly string g_sendingTimeTag = Tags.SendingTime.ToString();

        public static string ExtractFIXSendingTimeUTCString(string in_message)
        {
            return ExtractSingleFIXField(in_message, g_sendingTimeTag);
        }

        /// <summary>
        /// Returns null when the message has no SendingTime. Otherwise the parsed value is marked
        /// as UTC, as FIX defines SendingTime in UTC.
        /// </summary>
        public static DateTime? ExtractFIXSendingTimeUTC(string in_message)
        {
            string sendingTimeString = ExtractFIXSendingTimeUTCString(in_message);

            if (string.IsNullOrEmpty(sendingTimeString))
                return null;

            DateTime sendingTimeDateTime = QuickFix.Fields.Converters.DateTimeConverter.ConvertToDateTime(sendingTimeString);
            return System.DateTime.SpecifyKind(sendingTimeDateTime, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Formats the value as given, without converting it, so the result is UTC only when the
        /// argument already is.
        /// </summary>
        public static string DateTimeToFIXTimestampUTCString(DateTime in_dateTime)
        {
            return in_dateTime.ToString("yyyyMMdd-HH:mm:ss.fff");
        }

        private static IMessageFactory g_msgFactory = new DefaultMessageFactory();

        /// <summary>
        /// A line with no FIX message comes back as Log with the whole line. In the error and
        /// success cases, RawString holds only the extracted FIX text. ParseError carries either
        /// the QuickFIX exception message or the fixed type-identification text.
        /// </summary>
        public static MessageParseResult ParseMessage(string in_messageText)
        {
            string fixString = FIXUtil.ExtractFixMessage(in_messageText);

            if (fixString == null) //No FIX message in the text, treat it as a log line
            {
                return new MessageParseResult() { Type = MessageParseResult.EType.Log, RawString = in_messageText };
            }
            else
            {
                string msgType = null;

                try
                {
                    msgType = QuickFix.Message.IdentifyType(fixString).getValue();
                }
                catch (QuickFIXException e)
                {
                    return new MessageParseResult()
                    {
                        Type = MessageParseResult.EType.FIXMessageError,
                        RawString = fixString,
                        ParseError = e.Message
                    };
                }

                if (msgType == null)
                {
                    return new MessageParseResult()
                    {
                        Type = MessageParseResult.EType.FIXMessageError,
                        RawString = fixString,
                        ParseError = "Unable to identify message type"
                    };
                }
                else
                {
                    MessageParseResult newResult = new MessageParseResult() { RawString = fixString };

                    try
                    {
                        newResult.ParsedMessage = new FIXMessage(fixString);
                        newResult.Type = MessageParseResult.EType.FIXMessage;
                    }
                    catch (QuickFIXException e)
                    {
                        newResult.ParseError = e.Message;
                        newResult.Type = MessageParseResult.EType.FIXMessageError;
                    }

                    return newResult;
                }
            }
        }

        /// <summary>
        /// 10,000 ticks make one millisecond, so subtracting the remainder truncates each time to
        /// whole milliseconds. For example, a remote time 15,000 ticks past a second and a local
        /// time 39,999 ticks past it become 10,000 and 30,000, giving 2 ms although the raw gap is
        /// about 2.5 ms. The result is negative when the local time is earlier, and Subtract
        /// ignores the Kind that is kept.
        /// </summary>
        public static TimeSpan CalculateLatency(DateTime in_remoteTimestamp, DateTime in_localTimestamp)
        {
            //Both timestamps are truncated to millisecond precision, since we
            //want to make sure that we end up in an apples-to-apples comparison

            DateTime normalizedLocalTs = new DateTime(in_localTimestamp.Ticks - (in_localTimestamp.Ticks % 10000L), in_localTimestamp.Kind);
            DateTime normalizedRemoteTs = new DateTime(in_remoteTimestamp.Ticks - (in_remoteTimestamp.Ticks % 10000L), in_remoteTimestamp.Kind);

            TimeSpan latency = normalizedLocalTs.Subtract(normalizedRemoteTs);
            return latency;
        }

        /// <summary>
        /// Measures from the message's SendingTime to the time adapter processing finished, or to
        /// the stream timestamp when that time is absent. Returns null when neither time exists or
        /// the text has no SendingTime.
        /// </summary>
        public static TimeSpan? CalculateMessageLatency(VALNOLIN.DotNet.FIXMessageStream.Message in_message)
        {
            DateTime? finTime = (in_message.m_metadata.m_timeFinishedAdapterProcessing != null) ? in_message.m_metadata.m_timeFinishedAdapterProcessing : in_message.m_metadata.m_timestamp;

            if (finTime != null)
            {
                DateTime? sendingTime = FIXUtil.ExtractFIXSendingTimeUTC(in_message.m_text);

                if (sendingTime != null)
                {
                    return FIXUtil.CalculateLatency(sendingTime.Value, finTime.Value);
                }
            }

            return null;
        }
    }
}
