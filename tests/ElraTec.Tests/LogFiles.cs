/*
 * Builds test input in a per-instance temp folder: FIX messages with a correct body length and
 * checksum, batches of timed orders, and logs written as text or in a length-prefixed binary
 * layout. Fix underlies Order, Order underlies Orders, and Orders yields Records that WriteBinary
 * encodes. TextLine renders a Record as the matching text-log line. The folder and every file in
 * it are deleted on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ElraTec.Tests
{
    /// <summary>Builds FIX messages and log files (text and binary, in the format FIXBinaryMessageStream reads) in a temp folder.</summary>
    public sealed class LogFiles : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each instance's folder apart from other and leftover
        /// folders.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "elratec-tests-" + Guid.NewGuid().ToString("N"));

        public LogFiles() { Directory.CreateDirectory(Folder); }

        public void Dispose() { Directory.Delete(Folder, true); }

        public string PathOf(string in_name) { return Path.Combine(Folder, in_name); }

        /// <summary>A FIX message with correct BodyLength and CheckSum; in_body is "tag=value" pairs joined by '|'.</summary>
        public static string Fix(string in_beginString, string in_body)
        {
            // Every field ends in SOH, the last one included.
            string body = in_body.Replace('|', '\u0001') + "\u0001";
            // BodyLength is the body's character count, from the first field up to and including
            // the SOH before the checksum.
            string head = "8=" + in_beginString + "\u00019=" + body.Length + "\u0001";
            // The checksum is the sum of all character codes before 10=, modulo 256, written as
            // three digits; for example, a sum of 1,290 gives 10=010.
            int sum = (head + body).Sum(c => (int)c) % 256;
            return head + body + "10=" + sum.ToString("000") + "\u0001";
        }

        public static string Order(string in_sendingTime, string in_symbol, int in_seq = 1)
        {
            // The sequence number doubles as the ClOrdID suffix, so order n carries 11=ORDn;
            // SendingTime and TransactTime are the same value.
            return Fix("FIX.4.4", "35=D|49=CLIENT|56=BROKER|34=" + in_seq + "|52=" + in_sendingTime + "|11=ORD" + in_seq + "|55=" + in_symbol + "|54=1|60=" + in_sendingTime + "|38=100|40=2|44=12.5");
        }

        public static readonly DateTime Start = Utc("20240105-10:00:00.000");

        /// <summary>Order i: sent at Start + 10 i ms, symbol S{i}; stamped 3 ms later, processing started 1 ms and finished in_finishedMs after the stamp.</summary>
        public static IEnumerable<Record> Orders(int in_count, int in_finishedMs, int in_first = 0)
        {
            for (int i = in_first; i < in_first + in_count; ++i)
            {
                // For i = 2, the order is sent at 20 ms, stamped at 23 ms, started at 24 ms and
                // finished at 23 + in_finishedMs.
                DateTime timestamp = Start.AddMilliseconds(10 * i + 3);
                yield return new Record
                {
                    Text = Order(Start.AddMilliseconds(10 * i).ToString("yyyyMMdd-HH:mm:ss.fff"), "S" + i, i),
                    Timestamp = timestamp,
                    Started = timestamp.AddMilliseconds(1),
                    Finished = timestamp.AddMilliseconds(in_finishedMs)
                };
            }
        }

        public string WriteText(string in_name, IEnumerable<string> in_lines)
        {
            string path = PathOf(in_name);
            // Every line ends in "\n" only, the last one too, and the UTF-8 file has no byte-order
            // mark.
            File.WriteAllText(path, string.Join("\n", in_lines) + "\n", new UTF8Encoding(false));
            return path;
        }

        public class Record
        {
            public string Text;
            /// <summary>
            /// Any of these times may be null; WriteBinary flags which ones are present.
            /// </summary>
            public DateTime? Timestamp, Started, Finished;
        }

        /// <summary>Version 1 stores the text only; version 2 the flags and delta-coded times too.</summary>
        public string WriteBinary(string in_name, int in_version, IEnumerable<Record> in_records, bool in_truncateLast = false)
        {
            var file = new MemoryStream();
            var writer = new BinaryWriter(file);
            // The header is the letters F, B, L followed by the version byte.
            writer.Write(new byte[] { (byte)'F', (byte)'B', (byte)'L', (byte)in_version });
            // baseTicks starts at 0, so the first timestamp is stored whole and later ones as the
            // gap from the previous record's timestamp.
            long baseTicks = 0;
            foreach (Record record in in_records)
            {
                var body = new MemoryStream();
                var bodyWriter = new BinaryWriter(body);
                if (in_version >= 2)
                {
                    // Bit 1 marks the timestamp, 2 the start and 4 the finish; a record with all
                    // three present writes 7.
                    int flags = (record.Timestamp.HasValue ? 1 : 0) | (record.Started.HasValue ? 2 : 0) | (record.Finished.HasValue ? 4 : 0);
                    bodyWriter.Write((byte)flags);
                    if (record.Timestamp.HasValue)
                    {
                        bodyWriter.Write(record.Timestamp.Value.Ticks - baseTicks);
                        baseTicks = record.Timestamp.Value.Ticks;
                    }
                    // baseTicks has already moved to this record's timestamp, so started and
                    // finished are stored relative to it, or to the previous record's timestamp
                    // when this record has none.
                    if (record.Started.HasValue) bodyWriter.Write(record.Started.Value.Ticks - baseTicks);
                    if (record.Finished.HasValue) bodyWriter.Write(record.Finished.Value.Ticks - baseTicks);
                }
                bodyWriter.Write(Encoding.UTF8.GetBytes(record.Text));
                bodyWriter.Flush();
                // Each record is its body's length as a four-byte little-endian int, then the
                // body; the text runs to the end of the body with no length of its own.
                writer.Write((int)body.Length);
                writer.Write(body.ToArray());
            }
            writer.Flush();
            byte[] bytes = file.ToArray();
            string path = PathOf(in_name);
            // in_truncateLast drops the last three bytes, leaving the final record shorter than
            // its length prefix.
            File.WriteAllBytes(path, in_truncateLast ? bytes.Take(bytes.Length - 3).ToArray() : bytes);
            return path;
        }

        public static DateTime Utc(string in_text)
        {
            // Parsed with the invariant culture and marked Utc without conversion.
            return DateTime.SpecifyKind(DateTime.ParseExact(in_text, "yyyyMMdd-HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
        }

        /// <summary>A text-log line: the record's timestamp, " : ", the message.</summary>
        public static string TextLine(Record in_record)
        {
            return in_record.Timestamp.Value.ToString("yyyyMMdd-HH:mm:ss.fff") + " : " + in_record.Text;
        }

        /// <summary>
        /// Accepts progress values and discards them.
        /// </summary>
        public class NoProgress : IProgress { public int Progress { set { } } }
    }
}
