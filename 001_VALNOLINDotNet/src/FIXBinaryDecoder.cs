using System;
using System.IO;
using static Std;

namespace VALNOLIN.DotNet
{
    public partial class FIXBinaryDecoder : IDisposable
    {
        private unsafe FIXBinaryStream.IFIXBinaryDecoder* m_decoder;
        /// <summary>
        /// Cleanup runs only when disposing is true, so a call with false, the finalizer pattern's
        /// path, releases nothing here.
        /// </summary>
        protected unsafe virtual void Dispose(bool disposing)
        {
            if(disposing == true)
            {
                // Perform all 'dirty' cleanup.
                __dispose__();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is suppressed to keep it from repeating.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Owns a native sync point taken from the unmanaged heap and exposes its shared data
        /// buffer as a managed Stream.
        /// </summary>
        public class SyncPoint : IDisposable
        {
            private UnmanagedMemoryStream m_stream;
            private unsafe FIXBinaryStream.IFIXBinaryDecoder.SyncPoint* m_syncPoint;

            public unsafe SyncPoint(uint in_dataSize)
            {
                // The three fields are zeroed before make is called so that it starts from a known
                // empty state.
                m_syncPoint = (FIXBinaryStream.IFIXBinaryDecoder.SyncPoint*)@new((uint)sizeof(FIXBinaryStream.IFIXBinaryDecoder.SyncPoint));
                if (m_syncPoint != null)
                {
                    m_syncPoint->m_sharedData = 0;
                    m_syncPoint->m_write = 0;
                    m_syncPoint->m_read = 0;
                }
                
                m_syncPoint->make(in_dataSize);
                byte* ptr = (byte*)(m_syncPoint->m_sharedData);
                // The stream starts with length 0 and capacity in_dataSize, so writes extend its
                // length up to in_dataSize bytes.
                m_stream = new UnmanagedMemoryStream(ptr, 0L, in_dataSize, FileAccess.ReadWrite);
            }

            internal unsafe SyncPoint(FIXBinaryStream.IFIXBinaryDecoder.SyncPoint* in_syncPoint)
            {
                m_syncPoint = in_syncPoint;

                ulong __offset__ = m_syncPoint->m_sharedData;
                byte* __dataPtr__ = (byte*)__offset__;
                // The readable span runs from m_sharedData up to m_write. For example, 0x1000 and
                // 0x1040 give 64 bytes, in a read-only stream.
                long __dataLength__ = (long)(m_syncPoint->m_write - __offset__);
                m_stream = new UnmanagedMemoryStream(__dataPtr__, __dataLength__);
            }

            /// <summary>
            /// This wrapper keeps ownership of the pointer, because __dispose__ deletes it.
            /// </summary>
            internal unsafe FIXBinaryStream.IFIXBinaryDecoder.SyncPoint* GetNativeSyncPoint()
            {
                return m_syncPoint;
            }
            
            public unsafe Stream Stream
            {
                get { return m_stream; }
            }

            private unsafe void __dispose__()
            {
                // The native sync point is reset and deleted before the stream that views its
                // buffer is disposed.
                FIXBinaryStream.IFIXBinaryDecoder.SyncPoint* __syncPoint__ = m_syncPoint;
                if(__syncPoint__ != null)
                {
                    __syncPoint__->reset();
                    delete(__syncPoint__);
                }

                IDisposable __stream__ = m_stream;
                if(__stream__ != null)
                {
                    __stream__.Dispose();
                }
            }

            protected unsafe virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // Perform all 'dirty' cleanup.
                    __dispose__();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

    };
}
