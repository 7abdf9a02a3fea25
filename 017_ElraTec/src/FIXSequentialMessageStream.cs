using System;
using System.IO;

namespace ElraTec
{
    /// <summary>
    /// Saved position of a message stream, written to and read from a metadata file.
    /// </summary>
    public interface ISyncPoint : IDisposable
    {
        void Write(BinaryWriter io_writer);
        /// <summary>in_dataLength is the number of bytes Write stored for this sync point.</summary>
        void Read(BinaryReader io_reader, int in_dataLength);
    }

    /// <summary>
    /// Reads the messages of a log file one after the other: text logs (FIXSequentialTextStream)
    /// and binary logs (FIXBinaryMessageStream).
    /// </summary>
    public abstract class FIXSequentialMessageStream : IDisposable
    {
        /// <summary>
        /// Where a message's timestamp comes from: the text's own prefix, the binary log's recorded
        /// times, or (old binary logs) the SendingTime of the FIX message.
        /// </summary>
        public enum EMessageTimestampType
        {
            ExplicitPrefixedToText,
            ExplicitInMetadata,
            FIXSendingTime
        }

        protected FIXSequentialMessageStream(string in_path)
        {
            StreamLength = new FileInfo(in_path).Length;
        }

        public EMessageTimestampType TimestampType { get; protected set; }

        /// <summary>Length of the file in bytes when the stream was opened.</summary>
        public long StreamLength { get; private set; }

        public abstract long StreamOffset { get; }
        public abstract bool EndOfStream { get; }

        /// <summary>Null at the end of the stream or for a record that cannot be read.</summary>
        public abstract VALNOLIN.DotNet.FIXMessageStream.Message? ReadMessage();

        /// <summary>An empty sync point of this stream's kind, to be filled by ISyncPoint.Read.</summary>
        public abstract ISyncPoint AllocateSyncPoint();
        /// <summary>The position before the next message.</summary>
        public abstract ISyncPoint RecordSyncPoint();
        /// <summary>Moves to a recorded position; false if the stream could not be resynchronised.</summary>
        public abstract bool ApplySyncPoint(ISyncPoint in_syncPoint);

        public abstract void Dispose();

        public static FIXSequentialMessageStream AllocateStream(string in_path)
        {
            if (IsBinaryStream(in_path))
                return new FIXBinaryMessageStream(in_path);
            return new FIXSequentialTextStream(in_path);
        }

        public static bool IsBinaryStream(string in_path)
        {
            return FIXBinaryMessageStream.HasBinaryHeader(in_path);
        }

        /// <summary>The chunk metadata of a log lies beside it, e.g. "trades.fbl.meta".</summary>
        public static string GetStreamMetadataPath(string in_logPath)
        {
            return in_logPath + ".meta";
        }

        /// <summary>
        /// Positions the stream before message in_messageIndex (zero-based) by applying the sync
        /// point of its chunk and reading the messages before it.
        /// </summary>
        public void SeekToMessage(int in_messageIndex, FIXChunkedMetadata in_metadata)
        {
            if (in_metadata.ChunkCount == 0)
                return;

            int chunk = Math.Min(in_messageIndex / in_metadata.MessagesPerChunk, in_metadata.ChunkCount - 1);
            if (!in_metadata.ApplyChunkSyncPoint(this, chunk))
                throw new InvalidDataException("The log does not match its metadata at chunk " + chunk);

            for (int i = chunk * in_metadata.MessagesPerChunk; i < in_messageIndex && !EndOfStream; ++i)
                ReadMessage();
        }
    }
}
