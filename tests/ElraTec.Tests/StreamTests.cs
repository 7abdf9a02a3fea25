using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALNOLIN.DotNet.FIXMessageStream;
using Xunit;

namespace ElraTec.Tests
{
    public class StreamTests : IDisposable
    {
        /// <summary>
        /// Owns every file a test writes, and deletes them when Dispose runs after that test.
        /// </summary>
        private readonly LogFiles m_files = new LogFiles();
        /// <summary>
        /// Shared by all calls that demand a progress sink, since no test checks progress.
        /// </summary>
        private static readonly IProgress NoProgress = new LogFiles.NoProgress();

        public void Dispose() { m_files.Dispose(); }

        /// <summary>
        /// Loops on EndOfStream instead of stopping at a null from ReadMessage, so a null for a
        /// damaged record stays in the list as its own entry; the binary test counts on that.
        /// </summary>
        private static List<Message?> ReadAll(FIXSequentialMessageStream in_stream)
        {
            var messages = new List<Message?>();
            while (!in_stream.EndOfStream)
                messages.Add(in_stream.ReadMessage());
            return messages;
        }

        [Fact]
        public void TextStream_ReadsLines_WithBothTimestampPrefixes()
        {
            // Two line formats are mixed on purpose: a compact "date-time : " prefix and a
            // bracketed ISO time with a level. A third line has no prefix and the last is empty.
            string order = LogFiles.Order("20240105-10:00:00.100", "IBM");
            string path = m_files.WriteText("a.log", new[] { "20240105-10:00:00.123 : " + order, "[2024-01-05T10:00:01.500;Info] connected", "no timestamp", "" });

            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(path))
            {
                Assert.False(FIXSequentialMessageStream.IsBinaryStream(path));
                // The timestamp kind is fixed when the file is opened, from its content, before
                // any message is read.
                Assert.Equal(FIXSequentialMessageStream.EMessageTimestampType.ExplicitPrefixedToText, stream.TimestampType);

                List<Message?> messages = ReadAll(stream);
                Assert.Equal(4, messages.Count);
                // The prefix stays in m_text; only the metadata gets the parsed time.
                Assert.Equal("20240105-10:00:00.123 : " + order, messages[0].Value.m_text);
                Assert.Equal(LogFiles.Utc("20240105-10:00:00.123"), messages[0].Value.m_metadata.m_timestamp);
                Assert.Equal(LogFiles.Utc("20240105-10:00:01.500"), messages[1].Value.m_metadata.m_timestamp);
                // A line with no recognisable prefix is still a message, just with a null
                // timestamp.
                Assert.Null(messages[2].Value.m_metadata.m_timestamp);
                // The explicit empty line counts as a fourth message rather than being skipped.
                Assert.Equal("", messages[3].Value.m_text);
                // Reading past the end gives null instead of throwing.
                Assert.Null(stream.ReadMessage());
            }
        }

        [Fact]
        public void TextStream_WithByteOrderMarkOrMultiByteText_EndsAtItsLastLine_AndItsIndexMatches()
        {
            string bom = m_files.PathOf("bom.log");
            // UTF8Encoding(true) writes a byte order mark, which must not show up in the first
            // line's text.
            File.WriteAllText(bom, "line one\nline two\n", new System.Text.UTF8Encoding(true));
            string multiByte = m_files.PathOf("mb.log");
            // "ü", "ß" and "€" take two or three bytes each in UTF-8, so character counts and byte
            // offsets differ on these lines.
            File.WriteAllText(multiByte, "58=Grüße\n58=€€€\n", new System.Text.UTF8Encoding(false));

            // For each file the trailing newline must not yield an extra empty message, so exactly
            // the two lines are expected.
            foreach (var file in new[] { new { Path = bom, Lines = new[] { "line one", "line two" } }, new { Path = multiByte, Lines = new[] { "58=Grüße", "58=€€€" } } })
            {
                using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(file.Path))
                    Assert.Equal(file.Lines, ReadAll(stream).Select(m => m.Value.m_text));
                // Its index, which holds byte offsets, matches it when the log is opened again.
                FIXChunkedMetadata metadata = FIXChunkedMetadata.Create(file.Path, FIXSequentialMessageStream.GetStreamMetadataPath(file.Path), NoProgress);
                // Validate rereads the log at the stored byte offsets, so a mismatch between
                // characters and bytes would turn up here.
                Assert.Equal(FIXChunkedMetadata.ValidationResult.OK, metadata.Validate(file.Path, NoProgress));
            }
        }

        [Fact]
        public void BinaryStream_DecodesRecordedTimes_OrTakesSendingTimeInOldLogs_AndStopsAtATruncatedRecord()
        {
            List<LogFiles.Record> records = LogFiles.Orders(3, 2).ToList();
            // Format version 2 with the last record cut short; version 1 below gets the same
            // records.
            string v2 = m_files.WriteBinary("new.fbl", 2, records, in_truncateLast: true);
            string v1 = m_files.WriteBinary("old.fbl", 1, records);

            Assert.True(FIXSequentialMessageStream.IsBinaryStream(v2));
            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(v2))
            {
                // Version 2 records carry their own times, so the timestamp comes from the record
                // and not from the FIX text.
                Assert.Equal(FIXSequentialMessageStream.EMessageTimestampType.ExplicitInMetadata, stream.TimestampType);
                List<Message?> messages = ReadAll(stream);
                // Three entries for three records: the truncated one comes back as null rather
                // than ending the stream early or throwing.
                Assert.Equal(3, messages.Count);
                for (int i = 0; i < 2; ++i)
                {
                    Assert.Equal(records[i].Text, messages[i].Value.m_text);
                    Assert.Equal(records[i].Timestamp, messages[i].Value.m_metadata.m_timestamp);
                    // Both adapter processing times written into each record come back unchanged.
                    Assert.Equal(records[i].Started, messages[i].Value.m_metadata.m_timeStartedAdapterProcessing);
                    Assert.Equal(records[i].Finished, messages[i].Value.m_metadata.m_timeFinishedAdapterProcessing);
                }
                Assert.Null(messages[2]);
            }

            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(v1))
            {
                // Version 1 records have no recorded times, so the stream falls back to the FIX
                // SendingTime field inside the message text.
                Assert.Equal(FIXSequentialMessageStream.EMessageTimestampType.FIXSendingTime, stream.TimestampType);
                Message message = stream.ReadMessage().Value;
                Assert.Equal(LogFiles.Utc("20240105-10:00:00.000"), message.m_metadata.m_timestamp);
                // With no recorded times, the finish time is simply absent.
                Assert.Null(message.m_metadata.m_timeFinishedAdapterProcessing);
            }
        }

        [Fact]
        public void SeekToMessage_ResumesAtAChunkSyncPoint_InTextAndBinaryLogs()
        {
            List<LogFiles.Record> records = LogFiles.Orders(2500, 2).ToList();
            // The text log puts each record behind a timestamp prefix, and the binary log stores
            // the bare text; that is why the checks below use EndsWith.
            string text = m_files.WriteText("big.log", records.Select(LogFiles.TextLine));
            string binary = m_files.WriteBinary("big.fbl", 2, records);

            foreach (string path in new[] { text, binary })
            {
                FIXChunkedMetadata metadata = FIXChunkedMetadata.Create(path, FIXSequentialMessageStream.GetStreamMetadataPath(path), NoProgress);
                Assert.Equal(2500, metadata.MessageCount);
                // 2500 messages make three chunks, each starting at a sync point that
                // SeekToMessage can jump to before reading forward.
                Assert.Equal(3, metadata.ChunkCount);
                // The stream's start and end times are those of its first and last records.
                Assert.Equal(records[0].Timestamp, metadata.StreamStartTimestampUTC);
                Assert.Equal(records[2499].Timestamp, metadata.StreamEndTimestampUTC);

                using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(path))
                {
                    // Message 2100 lies in the last chunk, so the stream jumps to that chunk's
                    // sync point and steps forward to it.
                    stream.SeekToMessage(2100, metadata);
                    Message message = stream.ReadMessage().Value;
                    Assert.EndsWith(records[2100].Text, message.m_text);
                    Assert.Equal(records[2100].Timestamp, message.m_metadata.m_timestamp);

                    // Seeking backwards into the first chunk also works after a forward seek.
                    stream.SeekToMessage(5, metadata);
                    Assert.EndsWith(records[5].Text, stream.ReadMessage().Value.m_text);
                }
            }
        }

        [Fact]
        public void Metadata_IsLoadedAndValidated_ExtendedWhenTheLogGrows_AndRejectedWhenItChanges()
        {
            List<LogFiles.Record> records = LogFiles.Orders(1500, 2).ToList();
            string path = m_files.WriteText("grow.log", records.Take(1200).Select(LogFiles.TextLine));
            string metadataPath = FIXSequentialMessageStream.GetStreamMetadataPath(path);
            // Only the file written at metadataPath is used here; Load reads it back.
            FIXChunkedMetadata.Create(path, metadataPath, NoProgress);

            FIXChunkedMetadata loaded = FIXChunkedMetadata.Load(metadataPath);
            Assert.Equal(1200, loaded.MessageCount);
            Assert.Equal(FIXChunkedMetadata.ValidationResult.OK, loaded.Validate(path, NoProgress));

            File.AppendAllLines(path, records.Skip(1200).Select(LogFiles.TextLine));
            // Lines appended after indexing are reported as NewMessages, not as a failure.
            Assert.Equal(FIXChunkedMetadata.ValidationResult.NewMessages, loaded.Validate(path, NoProgress));
            // AppendMessages indexes only the added lines and rewrites the metadata file; the
            // reload shows 1200 + 300 = 1500.
            Assert.True(loaded.AppendMessages(path, metadataPath, NoProgress));
            Assert.Equal(1500, FIXChunkedMetadata.Load(metadataPath).MessageCount);
            Assert.Equal(FIXChunkedMetadata.ValidationResult.OK, FIXChunkedMetadata.Load(metadataPath).Validate(path, NoProgress));

            // "S1000" and "X1000" have the same length, so the file size is unchanged; Failed
            // therefore depends on the content check, not on the size.
            string changed = File.ReadAllText(path).Replace("S1000", "X1000");
            File.WriteAllText(path, changed);
            Assert.Equal(FIXChunkedMetadata.ValidationResult.Failed, loaded.Validate(path, NoProgress));

            File.WriteAllText(metadataPath, "not metadata");
            // A metadata file that cannot be parsed loads as null instead of throwing.
            Assert.Null(FIXChunkedMetadata.Load(metadataPath));
        }

        [Fact]
        public void ConvertLog_WritesTimestampedText_DroppingEntriesBelowTheMinimumLatency()
        {
            DateTime t = LogFiles.Utc("20240105-10:00:00.000");
            string fast = LogFiles.Order("20240105-10:00:00.000", "FAST");
            string slow = LogFiles.Order("20240105-10:00:00.000", "SLOW");
            // Latency is Finished minus Timestamp: 1 ms for FAST and 7 ms for SLOW. The note has
            // no FIX text and no finish time, so it has no latency.
            string path = m_files.WriteBinary("lat.fbl", 2, new[]
            {
                new LogFiles.Record { Text = fast, Timestamp = t.AddMilliseconds(1), Finished = t.AddMilliseconds(2) },
                new LogFiles.Record { Text = slow, Timestamp = t.AddMilliseconds(3), Finished = t.AddMilliseconds(10) },
                new LogFiles.Record { Text = "[note] no FIX, no latency", Timestamp = t.AddMilliseconds(20) },
            });

            string all = m_files.PathOf("all.log");
            // A zero minimum keeps every entry, each written as its recorded time in
            // "date-time.mmm : " form followed by the text.
            LogUtil.ConvertLog(path, all, FIXUtil.TIMESPAN_ZERO_MS, NoProgress);
            Assert.Equal(new[]
            {
                "20240105-10:00:00.001 : " + fast,
                "20240105-10:00:00.003 : " + slow,
                "20240105-10:00:00.020 : [note] no FIX, no latency"
            }, File.ReadAllLines(all));

            string filtered = m_files.PathOf("slow.log");
            // A 5 ms minimum drops FAST (1 ms) and also the note, which has no latency; only SLOW
            // (7 ms) is left.
            LogUtil.ConvertLog(path, filtered, TimeSpan.FromMilliseconds(5), NoProgress);
            Assert.Equal(new[] { "20240105-10:00:00.003 : " + slow }, File.ReadAllLines(filtered));
        }

        [Fact]
        public void DataStore_ShowsOnePageOfRows_AndFiltersByTimeRange()
        {
            List<LogFiles.Record> records = LogFiles.Orders(25, 2).ToList();
            string path = m_files.WriteBinary("page.fbl", 2, records);
            FIXChunkedMetadata metadata = FIXChunkedMetadata.Create(path, FIXSequentialMessageStream.GetStreamMetadataPath(path), NoProgress);

            // The inner using disposes the store before the window it was given.
            using (var window = new MessageStoreFIXLogWindow())
            using (var store = new FIXMessageStreamDataStore(new FIXChunkedMessageStream(path, metadata), 10, window))
            {
                // 25 rows at 10 per page give pages of 10, 10 and 5.
                Assert.Equal(3, store.PageCount);
                Assert.Equal(10, store.Count);
                Assert.Equal("S0", store[0].Symbol);
                Assert.Equal("ORDER_SINGLE", store[0].Type);
                // Latency is shown as text with a unit, not as a number.
                Assert.Equal("5 ms", store[0].Latency);

                store.CurrentPageIndex = 2;
                // Page index 2 is the last page, holding rows 20 to 24.
                Assert.Equal(5, store.Count);
                Assert.Equal("S20", store[0].Symbol);

                // The range includes both ends, so records 12 to 14 give a start of 12 and a
                // length of 3.
                store.SetRangeFilter(records[12].Timestamp.Value, records[14].Timestamp.Value);
                Assert.Equal(12, store.FilterRangeStartIndex);
                Assert.Equal(3, store.FilterRangeLength);
                // After filtering, enumerating the store yields only the rows in range, whatever
                // page was set before.
                Assert.Equal(new[] { "S12", "S13", "S14" }, store.Select(item => item.Symbol).ToArray());
            }
        }
    }
}
