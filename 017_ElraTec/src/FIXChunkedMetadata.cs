/*
 * Builds, stores, checks and extends a chunk index over a FIX log so that readers can jump near
 * any message. Create and AppendMessages walk the stream through IndexToEnd, which starts a Chunk
 * every MessagesPerChunk messages, and then Save writes the file that Load reads back field for
 * field. Validate compares the saved sync points, first-message hashes and covered length with the
 * log as it is now. The Find methods use the per-chunk timestamp ranges to skip chunks, then apply
 * one chunk's sync point and read that chunk linearly. Every method that takes a stream moves that
 * stream's position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALNOLIN.DotNet.FIXMessageStream;

namespace ElraTec
{
    /// <summary>
    /// Index of a log file in chunks of MessagesPerChunk messages: for each chunk the stream's sync
    /// point before its first message, the range of its timestamps and a hash of its first message.
    /// It is kept in a file beside the log (FIXSequentialMessageStream.GetStreamMetadataPath).
    /// </summary>
    public class FIXChunkedMetadata : IDisposable
    {
        /// <summary>
        /// Validate returns Failed when the length, timestamp type, a sync point, a hash or the end
        /// offset disagrees with the log.
        /// </summary>
        public enum ValidationResult
        {
            OK,
            // The metadata matches, and the log has grown beyond what it covers.
            NewMessages,
            Failed
        }

        /// <summary>
        /// Load rejects a file unless it starts with this string and then this version, and Save
        /// writes both first.
        /// </summary>
        private const string FILE_MAGIC = "FIXChunkedMetadata";
        private const int FILE_VERSION = 1;
        public const int DEFAULT_MESSAGES_PER_CHUNK = 1000;

        /// <summary>
        /// One entry per MessagesPerChunk messages. The min and max stay null when no message in
        /// the chunk had a timestamp.
        /// </summary>
        private class Chunk
        {
            public byte[] SyncPoint;
            public uint FirstMessageHash;
            public DateTime? MinTimestampUTC;
            public DateTime? MaxTimestampUTC;
        }

        /// <summary>
        /// Chunk c covers message indices c*MessagesPerChunk up to the next multiple, and only the
        /// last chunk may be partial.
        /// </summary>
        private List<Chunk> m_chunks = new List<Chunk>();

        private FIXChunkedMetadata(int in_messagesPerChunk)
        {
            MessagesPerChunk = in_messagesPerChunk;
        }

        public int MessagesPerChunk { get; private set; }
        public int MessageCount { get; private set; }
        public int ChunkCount { get { return m_chunks.Count; } }
        /// <summary>Bytes of the log file that the metadata covers.</summary>
        public long StreamLength { get; private set; }
        public FIXSequentialMessageStream.EMessageTimestampType TimestampType { get; private set; }

        // Min and Max skip the chunks without timestamps, and give null when no chunk has one.
        public DateTime? StreamStartTimestampUTC { get { return m_chunks.Min(chunk => chunk.MinTimestampUTC); } }

        public DateTime? StreamEndTimestampUTC { get { return m_chunks.Max(chunk => chunk.MaxTimestampUTC); } }

        /// <summary>
        /// Only the chunk list is cleared, while the counts and StreamLength keep their values.
        /// </summary>
        public void Dispose()
        {
            m_chunks.Clear();
        }

        /// <summary>
        /// Reads a metadata file; null when it is not metadata of the current version.
        /// </summary>
        public static FIXChunkedMetadata Load(string in_metadataPath)
        {
            // A missing file throws from File.OpenRead. Only a file cut short is caught and turned
            // into null, and every other read error still propagates.
            using (var reader = new BinaryReader(File.OpenRead(in_metadataPath)))
            {
                try
                {
                    // Fields are read in exactly the order Save writes them.
                    if (reader.ReadString() != FILE_MAGIC || reader.ReadInt32() != FILE_VERSION)
                        return null;

                    var metadata = new FIXChunkedMetadata(reader.ReadInt32());
                    metadata.TimestampType = (FIXSequentialMessageStream.EMessageTimestampType)reader.ReadInt32();
                    metadata.MessageCount = reader.ReadInt32();
                    metadata.StreamLength = reader.ReadInt64();
                    int chunkCount = reader.ReadInt32();
                    for (int i = 0; i < chunkCount; ++i)
                    {
                        var chunk = new Chunk();
                        chunk.FirstMessageHash = reader.ReadUInt32();
                        chunk.MinTimestampUTC = ReadTimestamp(reader);
                        chunk.MaxTimestampUTC = ReadTimestamp(reader);
                        // Each sync point is stored as a length prefix followed by that many
                        // bytes.
                        chunk.SyncPoint = reader.ReadBytes(reader.ReadInt32());
                        metadata.m_chunks.Add(chunk);
                    }
                    return metadata;
                }
                catch (EndOfStreamException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Indexes the whole log and writes the metadata file.
        /// </summary>
        public static FIXChunkedMetadata Create(string in_logPath, string in_metadataPath, IProgress in_progress)
        {
            // New indexes always use DEFAULT_MESSAGES_PER_CHUNK, while loaded files keep the chunk
            // size they were written with.
            var metadata = new FIXChunkedMetadata(DEFAULT_MESSAGES_PER_CHUNK);
            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(in_logPath))
            {
                metadata.TimestampType = stream.TimestampType;
                metadata.IndexToEnd(stream, in_progress);
            }
            // The file is written only after the whole log is indexed.
            metadata.Save(in_metadataPath);
            return metadata;
        }

        /// <summary>
        /// Checks the first message of every chunk and the end of the last chunk against the log.
        /// </summary>
        public ValidationResult Validate(string in_logPath, IProgress in_progress)
        {
            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(in_logPath))
            {
                // A log shorter than the covered length, or one with another timestamp type,
                // cannot be the same log.
                if (stream.StreamLength < StreamLength || stream.TimestampType != TimestampType)
                    return ValidationResult.Failed;

                for (int i = 0; i < m_chunks.Count; ++i)
                {
                    // Each chunk must accept its sync point, and the first message read after it
                    // must hash to the stored value.
                    if (!ApplyChunkSyncPoint(stream, i) || Hash(stream.ReadMessage()) != m_chunks[i].FirstMessageHash)
                        return ValidationResult.Failed;
                    // Example: with 4 chunks, progress goes 25, 50, 75, 100.
                    in_progress.Progress = 100 * (i + 1) / m_chunks.Count;
                }

                // Reads to the end of the last chunk so the stream offset can be compared with
                // StreamLength. With MessagesPerChunk 1000 and MessageCount 2500, the last chunk
                // is 2 and this reads messages 2000 to 2499.
                if (m_chunks.Count > 0)
                {
                    int lastChunk = m_chunks.Count - 1;
                    ApplyChunkSyncPoint(stream, lastChunk);
                    for (int i = lastChunk * MessagesPerChunk; i < MessageCount; ++i)
                        stream.ReadMessage();
                }

                // Any difference means the messages before the covered length are not the ones
                // that were indexed.
                if (stream.StreamOffset != StreamLength)
                    return ValidationResult.Failed;

                // The log has passed the length check above, so any extra length means appended
                // messages.
                return stream.StreamLength > StreamLength ? ValidationResult.NewMessages : ValidationResult.OK;
            }
        }

        /// <summary>
        /// Indexes what the log gained since the metadata was made, from the start of the last
        /// chunk, and rewrites the metadata file. False if the log no longer matches.
        /// </summary>
        public bool AppendMessages(string in_logPath, string in_metadataPath, IProgress in_progress)
        {
            using (FIXSequentialMessageStream stream = FIXSequentialMessageStream.AllocateStream(in_logPath))
            {
                // Only the last chunk's sync point is checked here, not the hashes, so Validate is
                // expected to have returned NewMessages first.
                if (m_chunks.Count > 0)
                {
                    int lastChunk = m_chunks.Count - 1;
                    if (!ApplyChunkSyncPoint(stream, lastChunk))
                        return false;
                    // The last chunk may be partial, so it is dropped and rebuilt. Example:
                    // MessageCount 2500 with 3 chunks becomes 2 chunks and MessageCount 2000, and
                    // indexing restarts at message 2000.
                    m_chunks.RemoveAt(lastChunk);
                    MessageCount = lastChunk * MessagesPerChunk;
                }
                IndexToEnd(stream, in_progress);
            }
            Save(in_metadataPath);
            return true;
        }

        /// <summary>
        /// Rebuilds the stored bytes into a sync point made by this stream and returns whether the
        /// stream accepted it. A chunk index out of range throws.
        /// </summary>
        public bool ApplyChunkSyncPoint(FIXSequentialMessageStream io_stream, int in_chunkIndex)
        {
            byte[] data = m_chunks[in_chunkIndex].SyncPoint;
            using (ISyncPoint syncPoint = io_stream.AllocateSyncPoint())
            {
                syncPoint.Read(new BinaryReader(new MemoryStream(data)), data.Length);
                return io_stream.ApplySyncPoint(syncPoint);
            }
        }

        /// <summary>
        /// Index of the first message stamped at or after in_timeUTC, or MessageCount if none is.
        /// </summary>
        public int FindFirstMessageAtOrAfter(FIXSequentialMessageStream io_stream, DateTime in_timeUTC)
        {
            // Skipping chunks is safe because a chunk whose max is at or after in_timeUTC holds at
            // least one matching message, so the first such chunk returns. The answer is the
            // lowest index, even when timestamps are not in order.
            for (int c = 0; c < m_chunks.Count; ++c)
            {
                if (!m_chunks[c].MaxTimestampUTC.HasValue || m_chunks[c].MaxTimestampUTC < in_timeUTC)
                    continue;

                ApplyChunkSyncPoint(io_stream, c);
                // Math.Min limits the partial last chunk. For c = 2, MessageCount 2500 and chunk
                // size 1000, i runs from 2000 to 2499.
                for (int i = c * MessagesPerChunk; i < Math.Min(MessageCount, (c + 1) * MessagesPerChunk); ++i)
                {
                    DateTime? timestamp = Timestamp(io_stream.ReadMessage());
                    if (timestamp.HasValue && timestamp >= in_timeUTC)
                        return i;
                }
            }
            return MessageCount;
        }

        /// <summary>
        /// Index of the last message stamped at or before in_timeUTC, or -1 if none is.
        /// </summary>
        public int FindLastMessageAtOrBefore(FIXSequentialMessageStream io_stream, DateTime in_timeUTC)
        {
            // Chunks are scanned from the end, and the first chunk whose min is at or before
            // in_timeUTC always holds a match.
            for (int c = m_chunks.Count - 1; c >= 0; --c)
            {
                if (!m_chunks[c].MinTimestampUTC.HasValue || m_chunks[c].MinTimestampUTC > in_timeUTC)
                    continue;

                // The whole chunk is read, keeping the highest matching index rather than stopping
                // at the first one.
                int last = -1;
                ApplyChunkSyncPoint(io_stream, c);
                for (int i = c * MessagesPerChunk; i < Math.Min(MessageCount, (c + 1) * MessagesPerChunk); ++i)
                {
                    DateTime? timestamp = Timestamp(io_stream.ReadMessage());
                    if (timestamp.HasValue && timestamp <= in_timeUTC)
                        last = i;
                }
                if (last != -1)
                    return last;
            }
            return -1;
        }

        /// <summary>
        /// Reads from the stream's current position to its end, extending m_chunks and
        /// MessageCount. On entry MessageCount must be a multiple of MessagesPerChunk, as both
        /// callers ensure, so chunk is set before it is first used.
        /// </summary>
        private void IndexToEnd(FIXSequentialMessageStream io_stream, IProgress in_progress)
        {
            Chunk chunk = null;
            while (!io_stream.EndOfStream)
            {
                if (MessageCount % MessagesPerChunk == 0)
                {
                    chunk = new Chunk();
                    // The sync point is recorded before the chunk's first message is read, so
                    // applying it later puts the stream right before that message.
                    using (ISyncPoint syncPoint = io_stream.RecordSyncPoint())
                    {
                        var buffer = new MemoryStream();
                        var writer = new BinaryWriter(buffer);
                        syncPoint.Write(writer);
                        writer.Flush();
                        chunk.SyncPoint = buffer.ToArray();
                    }
                    m_chunks.Add(chunk);
                }

                Message? message = io_stream.ReadMessage();
                // This repeats the boundary test from above because MessageCount is only
                // incremented after it, so the test picks the same first message.
                if (MessageCount % MessagesPerChunk == 0)
                    chunk.FirstMessageHash = Hash(message);

                DateTime? timestamp = Timestamp(message);
                if (timestamp.HasValue)
                {
                    if (!chunk.MinTimestampUTC.HasValue || timestamp < chunk.MinTimestampUTC)
                        chunk.MinTimestampUTC = timestamp;
                    if (!chunk.MaxTimestampUTC.HasValue || timestamp > chunk.MaxTimestampUTC)
                        chunk.MaxTimestampUTC = timestamp;
                }

                ++MessageCount;
                // The guard skips an empty stream, which would otherwise divide by zero. Example:
                // offset 250 of length 1000 reports 25.
                if (io_stream.StreamLength > 0)
                    in_progress.Progress = (int)(100L * io_stream.StreamOffset / io_stream.StreamLength);
            }
            // Becomes the number of bytes covered, which Validate and later appends compare
            // against.
            StreamLength = io_stream.StreamOffset;
        }

        /// <summary>
        /// File.Create replaces any existing file, and the layout must stay in step with Load.
        /// </summary>
        private void Save(string in_metadataPath)
        {
            using (var writer = new BinaryWriter(File.Create(in_metadataPath)))
            {
                writer.Write(FILE_MAGIC);
                writer.Write(FILE_VERSION);
                writer.Write(MessagesPerChunk);
                writer.Write((int)TimestampType);
                writer.Write(MessageCount);
                writer.Write(StreamLength);
                writer.Write(m_chunks.Count);
                foreach (Chunk chunk in m_chunks)
                {
                    writer.Write(chunk.FirstMessageHash);
                    WriteTimestamp(writer, chunk.MinTimestampUTC);
                    WriteTimestamp(writer, chunk.MaxTimestampUTC);
                    writer.Write(chunk.SyncPoint.Length);
                    writer.Write(chunk.SyncPoint);
                }
            }
        }

        /// <summary>
        /// A record that could not be read has no timestamp and is left out of every min and max.
        /// </summary>
        private static DateTime? Timestamp(Message? in_message)
        {
            return in_message.HasValue ? in_message.Value.m_metadata.m_timestamp : null;
        }

        /// <summary>FNV-1a over the message text; 0 for a record that could not be read.</summary>
        private static uint Hash(Message? in_message)
        {
            if (!in_message.HasValue || in_message.Value.m_text == null)
                return 0;

            uint hash = 2166136261;
            foreach (char c in in_message.Value.m_text)
                hash = (hash ^ c) * 16777619;
            return hash;
        }

        /// <summary>
        /// DateTime ticks are never negative, so -1 cannot clash with a real time.
        /// </summary>
        private static void WriteTimestamp(BinaryWriter io_writer, DateTime? in_timestamp)
        {
            io_writer.Write(in_timestamp.HasValue ? in_timestamp.Value.Ticks : -1L);
        }

        /// <summary>
        /// Every stored time comes back with Kind set to Utc.
        /// </summary>
        private static DateTime? ReadTimestamp(BinaryReader io_reader)
        {
            long ticks = io_reader.ReadInt64();
            return ticks < 0 ? (DateTime?)null : new DateTime(ticks, DateTimeKind.Utc);
        }
    }
}
