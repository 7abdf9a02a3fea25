/*
 * Checks FIXUtil's parsing helpers on text built by LogFiles: pulling a FIX message out of a log
 * line, classifying lines, and naming fields and enum values from standard or paired FIXT
 * dictionaries. It also covers reading SendingTime, computing latency and formatting a parsed
 * message for the property grid. The assembly attribute below turns off parallel running for every
 * test class in this assembly, which the tests that set static state, such as DebugLogFactory and
 * Console.Out, need.
 */
using System;
using System.Linq;
using VALNOLIN.DotNet.FIXMessageStream;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElraTec.Tests
{
    public class FIXUtilTests
    {
        /// <summary>
        /// A FIX.4.4 order with SendingTime at .100 and symbol IBM, shared by several tests.
        /// </summary>
        private static readonly string Order = LogFiles.Order("20240105-10:00:00.100", "IBM");

        [Fact]
        public void ExtractFixMessage_FindsSpaceSeparatedMessageInLogLine_AndCutsAfterChecksum()
        {
            // The message's SOH separators are replaced by spaces, with a timestamp prefix before
            // it and trailing text after it.
            string line = "20240105-10:00:00.123 : " + Order.Replace('\u0001', ' ') + " trailing text";

            // The separators come back, and everything after the checksum field is cut.
            Assert.Equal(Order, FIXUtil.ExtractFixMessage(line));
            Assert.Null(FIXUtil.ExtractFixMessage("8=FIX.4.9 35=D"));

            // A line cut short inside the checksum keeps what there is.
            Assert.Equal("8=FIX.4.4\u00019=5\u000135=0\u000110=1\u0001", FIXUtil.ExtractFixMessage("8=FIX.4.4 9=5 35=0 10=1"));
            // Even a cut-short message after a timestamp is not classified as a plain log line.
            Assert.NotEqual(MessageParseResult.EType.Log, FIXUtil.ParseMessage("20240105-10:00:00.123 : 8=FIX.4.4 9=5 35=0 10=1").Type);
        }

        [Fact]
        public void ParseMessage_ClassifiesLogLines_Messages_AndBrokenMessages()
        {
            // A bracketed line with no FIX message is classed as Log.
            MessageParseResult log = FIXUtil.ParseMessage("[2024-01-05T10:00:01;Info] connected");
            Assert.Equal(MessageParseResult.EType.Log, log.Type);

            MessageParseResult ok = FIXUtil.ParseMessage("20240105-10:00:00.123 : " + Order);
            Assert.Equal(MessageParseResult.EType.FIXMessage, ok.Type);
            Assert.Equal("D", ok.ParsedMessage.Header.MessageType);
            Assert.Equal("CLIENT", ok.ParsedMessage.Header.SenderCompID);
            // GetMessageSymbols yields the Symbol (55) values.
            Assert.Equal(new[] { "IBM" }, FIXUtil.GetMessageSymbols(ok.ParsedMessage).ToArray());

            // A message with no MsgType (35) field gives an error result with a non-empty message.
            MessageParseResult noType = FIXUtil.ParseMessage("8=FIX.4.4\u00019=5\u000149=X\u000110=000\u0001");
            Assert.Equal(MessageParseResult.EType.FIXMessageError, noType.Type);
            Assert.False(string.IsNullOrEmpty(noType.ParseError));

            // A field without '=' is reported, with its text quoted in the error.
            MessageParseResult badField = FIXUtil.ParseMessage(LogFiles.Fix("FIX.4.4", "35=D|garbage|55=IBM"));
            Assert.Equal(MessageParseResult.EType.FIXMessageError, badField.Type);
            Assert.Contains("garbage", badField.ParseError);
        }

        [Fact]
        public void FieldNamesAndEnumValues_ComeFromTheStandardDictionary()
        {
            FIXDictionary fix44 = FIXStandardDictionaries.GetFIXDictionary("FIX.4.4");

            Assert.Equal("Symbol", FIXUtil.GetFixFieldNameFromTag(55, fix44));
            // Unknown tags and enum values come back as given, so tag 9999 gives "9999" and side
            // "Z" gives "Z"; a dictionary built on null gives tag numbers only.
            Assert.Equal("9999", FIXUtil.GetFixFieldNameFromTag(9999, fix44));
            Assert.Equal("BUY", FIXUtil.GetFixFieldEnumString(54, "1", fix44));
            Assert.Equal("Z", FIXUtil.GetFixFieldEnumString(54, "Z", fix44));
            Assert.Equal("55", FIXUtil.GetFixFieldNameFromTag(55, new FIXDictionary(null)));
        }

        [Fact]
        public void FieldNamesAndEnumValues_OfAFIXTSession_ComeFromItsApplicationDictionary()
        {
            const string fixt11 = "<fix type='FIXT' major='1' minor='1'><header><field name='MsgType' required='Y'/></header><trailer/><messages/><components/>"
                + "<fields><field number='35' name='MsgType' type='STRING'><value enum='A' description='LOGON'/></field></fields></fix>";
            // A minimal FIXT session dictionary, parsed from inline XML, that knows only MsgType
            // with enum A=LOGON.
            var session = new QuickFix.DataDictionary.DataDictionary(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(fixt11)));
            var pair = new FIXDictionary(session, FIXStandardDictionaries.GetFIXDictionary("FIXT.1.1").AppDictionary);

            // Tags 55 and 54 resolve through the standard FIXT.1.1 application dictionary, and tag
            // 35 through the session one.
            Assert.Equal("Symbol", FIXUtil.GetFixFieldNameFromTag(55, pair));
            Assert.Equal("BUY", FIXUtil.GetFixFieldEnumString(54, "1", pair));
            Assert.Equal("LOGON", FIXUtil.GetFixFieldEnumString(35, "A", pair));
            Assert.Equal("9999", FIXUtil.GetFixFieldNameFromTag(9999, pair));
        }

        [Fact]
        public void StandardDictionaries_LoadForEveryBeginString_AndAreCached()
        {
            foreach (string beginString in new[] { "FIX.4.0", "FIX.4.1", "FIX.4.2", "FIX.4.3", "FIX.4.4", "FIXT.1.1" })
            {
                FIXDictionary dictionary = FIXStandardDictionaries.GetFIXDictionary(beginString);
                Assert.Equal("MsgType", dictionary.SessionDictionary.FieldsByTag[35].Name);
                // Asking again returns the same SessionDictionary instance, so each dictionary is
                // loaded once.
                Assert.Same(dictionary.SessionDictionary, FIXStandardDictionaries.GetFIXDictionary(beginString).SessionDictionary);
            }
        }

        [Fact]
        public void SendingTime_IsReadAsUtc_OnlyFromTheExactTag()
        {
            DateTime? sendingTime = FIXUtil.ExtractFIXSendingTimeUTC(Order);
            Assert.Equal(LogFiles.Utc("20240105-10:00:00.100"), sendingTime);
            Assert.Equal(DateTimeKind.Utc, sendingTime.Value.Kind);

            // "152=" contains "52=" but is a different tag, so no SendingTime is found.
            Assert.Null(FIXUtil.ExtractFIXSendingTimeUTC("152=20240105-10:00:00.100\u000158=x\u0001"));
        }

        [Fact]
        public void Latency_IsFlooredToMilliseconds_AndPrefersTheFinishedProcessingTime()
        {
            // 1,201,000 ticks is 120.1 ms and 1,239,000 ticks is 123.9 ms; the 3.8 ms gap is
            // floored to 3 ms.
            DateTime remote = new DateTime(2024, 1, 5, 12, 0, 0).AddTicks(1201000);
            DateTime local = new DateTime(2024, 1, 5, 12, 0, 0).AddTicks(1239000);
            Assert.Equal(TimeSpan.FromMilliseconds(3), FIXUtil.CalculateLatency(remote, local));

            var message = new Message
            {
                m_text = Order,
                m_metadata = new MessageMetadata
                {
                    m_timestamp = LogFiles.Utc("20240105-10:00:00.102"),
                    m_timeFinishedAdapterProcessing = LogFiles.Utc("20240105-10:00:00.110")
                }
            };
            // With a finished time, latency is finished .110 minus SendingTime .100, which is 10
            // ms.
            Assert.Equal(TimeSpan.FromMilliseconds(10), FIXUtil.CalculateMessageLatency(message));

            message.m_metadata.m_timeFinishedAdapterProcessing = null;
            // Without a finished time, the timestamp .102 is used instead, giving 2 ms.
            Assert.Equal(TimeSpan.FromMilliseconds(2), FIXUtil.CalculateMessageLatency(message));

            message.m_text = "no FIX here";
            // Without a FIX message there is no SendingTime and so no latency.
            Assert.Null(FIXUtil.CalculateMessageLatency(message));
        }

        [Fact]
        public void PropertyGridItem_ListsFieldsByName_WithEnumsAndGroupInstances()
        {
            FIXDictionary fix42 = FIXStandardDictionaries.GetFIXDictionary("FIX.4.2");
            // A FIX.4.2 market data snapshot with a two-entry NoMDEntries group, one bid and one
            // offer.
            string snapshot = LogFiles.Fix("FIX.4.2", "35=W|49=MD|56=CLIENT|34=2|52=20240105-10:00:00.100|55=IBM|268=2|269=0|270=12.5|269=1|270=12.6");
            string error;
            QuickFix.Message message = new FIXMessage(snapshot).ToQuickFixMessage(fix42, out error);
            Assert.Null(error);

            var text = new System.Text.StringBuilder();
            // Formatting starts at indent level 0: fields print as "Name (tag) = value", enums add
            // their description in parentheses, and group members are indented two spaces.
            new FIXPropertyGridItem(message, fix42, null).GetFormattedFieldMapString(text, 0);

            string[] lines = text.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Contains("Symbol (55) = IBM", lines);
            int groupLine = Array.IndexOf(lines, "NoMDEntries (268) = 2");
            // The full text is used as the failure message, to show what was printed when the
            // group line is missing.
            Assert.True(groupLine >= 0, text.ToString());
            Assert.Equal("  MDEntryType (269) = 0 (BID)", lines[groupLine + 1]);
            Assert.Equal("  MDEntryPx (270) = 12.5", lines[groupLine + 2]);
            Assert.Equal("  MDEntryType (269) = 1 (OFFER)", lines[groupLine + 3]);
            Assert.Equal("  MDEntryPx (270) = 12.6", lines[groupLine + 4]);
        }
    }
}
