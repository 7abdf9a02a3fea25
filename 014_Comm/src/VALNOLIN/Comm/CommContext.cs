using System;
using System.Collections.Generic;
using System.Linq;
//P/Invoke namespace
using System.Runtime.InteropServices;

namespace VALNOLIN.Comm
{
    /// <summary>
    /// .NET wrapper object for a OZComm CommContext. The CommContext class wraps a OZComm_CommContext C API object.
    /// </summary>
    public class CommContext : IDisposable
    {
        //This stores the actual native OZComm_CommContext handle
        unsafe private void* m_context = null; ///< unsafe void* representing the native OZComm_CommContext handle.

        /// <summary>
        /// Wraps the native OZComm_CreateCommContext function.
        /// </summary>
        unsafe public CommContext()
        {
            void* context;
            OZCommDotNetInterface.processStatus("Failed to create comm context.", OZCommDotNetInterface.OZComm_CreateCommContext(&context));
            m_context = context;
        }

        unsafe private void ReleaseUnmanagedResources()
        {
            OZCommDotNetInterface.OZComm_DestroyCommContext(m_context);
        }

        /// <summary>
        /// Returns the native OZComm_CommContext handle.
        /// </summary>
        /// <returns>Native OZComm_CommContext handle</returns>
        unsafe public void* GetHandle()
        {
            return m_context;
        }

        /// <summary>
        /// Wraps the native OZComm_ShutdownCommContext function.
        /// </summary>
        unsafe public void Shutdown()
        {
            OZCommDotNetInterface.OZComm_ShutdownCommContext(m_context);
        }

        unsafe private void m_context_dtor()
        {
            OZCommDotNetInterface.OZComm_DestroyCommContext(m_context);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches destroy the same native context. The flag only records whether the
            // call came from Dispose. The handle is cleared, so a second Dispose destroys nothing.
            if (m_context == null)
                return;
            if (disposing)
            {
                OZCommDotNetInterface.OZComm_DestroyCommContext(this.m_context);
            }
            else
            {
                m_context_dtor();
            }
            m_context = null;
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip finalization of this object, since the native resources
            // were released just above.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// .NET wrapper object for a OZComm Router. The Router class wraps a OZComm_Router C API object.
    /// </summary>
    public class Router : IDisposable
    {
        private CommContext m_commContext = null; ///< Reference to the CommContext class.

        //This stores the actual native OZComm_Router handle
        unsafe private void* m_handle = null; ///< unsafe void* representing the native OZComm_Router handle.

        ////These serve as typed function pointers to C# functions we wish to be invoked by native C.
        InternalOnConnectionCreatedDelegate m_onConnectionCreatedHandler = null; ///< Handler for a connection being created.
        InternalOnConnectionDestroyedDelegate m_onConnectionDestroyedHandler = null; ///< Handler for a connection being destroyed.
        InternalOnConnectionStateChangedDelegate m_onConnectionStateChangedHandler = null; ///< Handler for a connection's state being changed.

        //This holds our function callbacks for Router status changes to be invoked by native C
        System.Action<System.String> m_onConnectionCreated = null; ///< The registered connection created callback.
        System.Action<System.String> m_onConnectionDestroyed = null; ///< The registered connection destroyed callback.
        System.Action<System.String, RouterConnectionState> m_onConnectionStateChanged = null; ///< The registered connection state changed callback.

        //This stores the native C callback struct for the Router
        unsafe OZComm_RouterStatusListenerCallbacks* m_callbacks = null; ///< The native C callback struct for the Router.

        /// <summary>
        /// Wraps the native OZComm_CreateRouter function: a router with the given id, configured by the NetworkConfig.xml text.
        /// </summary>
        unsafe public Router(CommContext in_commContext, string in_networkConfig, string in_routerId,
                             System.Action<System.String> in_onConnectionCreated,
                             System.Action<System.String> in_onConnectionDestroyed,
                             System.Action<System.String, RouterConnectionState> in_onConnectionStateChanged)
        {
            m_commContext = in_commContext;
            m_onConnectionCreated = in_onConnectionCreated;
            m_onConnectionDestroyed = in_onConnectionDestroyed;
            m_onConnectionStateChanged = in_onConnectionStateChanged;
            m_onConnectionCreatedHandler = OnConnectionCreated;
            m_onConnectionDestroyedHandler = OnConnectionDestroyed;
            m_onConnectionStateChangedHandler = OnConnectionStateChanged;

            m_callbacks = (OZComm_RouterStatusListenerCallbacks*)Marshal.AllocHGlobal(sizeof(OZComm_RouterStatusListenerCallbacks));
            m_callbacks->onConnectionCreated = Marshal.GetFunctionPointerForDelegate(m_onConnectionCreatedHandler);
            m_callbacks->onConnectionDestroyed = Marshal.GetFunctionPointerForDelegate(m_onConnectionDestroyedHandler);
            m_callbacks->onConnectionStateChanged = Marshal.GetFunctionPointerForDelegate(m_onConnectionStateChangedHandler);

            IntPtr networkConfig = Marshal.StringToHGlobalAnsi(in_networkConfig);
            IntPtr routerId = Marshal.StringToHGlobalAnsi(in_routerId);
            try
            {
                void* handle;
                OZCommDotNetInterface.processStatus("Failed to create router.",
                    OZCommDotNetInterface.OZComm_CreateRouter(in_commContext.GetHandle(), (sbyte*)networkConfig, (sbyte*)routerId, m_callbacks, &handle));
                m_handle = handle;
            }
            finally
            {
                Marshal.FreeHGlobal(networkConfig);
                Marshal.FreeHGlobal(routerId);
            }
        }

        unsafe private void m_handle_dtor()
        {
            OZCommDotNetInterface.OZComm_DestroyRouter(this.m_handle);
        }

        /// <summary>
        /// Wraps the native OZComm_ShutdownRouter function.
        /// </summary>
        unsafe public void Shutdown()
        {
            OZCommDotNetInterface.OZComm_ShutdownRouter(this.m_handle);
        }

        /// <summary>
        /// Returns the native OZComm_Router handle.
        /// </summary>
        /// <returns>Native OZComm_Router handle</returns>
        unsafe public void* GetHandle()
        {
            return m_handle;
        }

        unsafe private void ReleaseUnmanagedResources()
        {
            OZCommDotNetInterface.OZComm_DestroyRouter(m_handle);
        }

        unsafe private void OnConnectionCreated(sbyte* in_remoteRouterName)
        {
            // Builds a string from a null-terminated native char string. new string((sbyte*)null)
            // yields an empty string.
            m_onConnectionCreated(new string(in_remoteRouterName));
        }

        unsafe private void OnConnectionDestroyed(sbyte* in_remoteRouterName)
        {
            m_onConnectionDestroyed(new string(in_remoteRouterName));
        }

        unsafe private void OnConnectionStateChanged(sbyte* in_remoteRouterName, uint in_state)
        {
            RouterConnectionState connectionState;
            // Only states 0 and 1 are mapped. Any other value returns without invoking the
            // callback.
            if (in_state == 0) //OZComm_RouterConnectionState.kOZCommRouterState_Disconnected
            {
                connectionState = RouterConnectionState.Disconnected;
            }
            else if (in_state == 1) //OZComm_RouterConnectionState.kOZCommRouterState_Connected
            {
                connectionState = RouterConnectionState.Connected;
            }
            else
            {
                return;
            }

            // A callback must be registered before native code raises this event, because the
            // field is invoked without a null check.
            m_onConnectionStateChanged(new string(in_remoteRouterName), connectionState);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call OZComm_DestroyRouter on the same handle, which is then cleared, so a
            // second Dispose destroys nothing. m_callbacks and the delegate fields are not released on
            // either path.
            if (m_handle == null)
                return;
            if (disposing)
            {
                OZCommDotNetInterface.OZComm_DestroyRouter(this.m_handle);
            }
            else
            {
                ReleaseUnmanagedResources();
            }
            m_handle = null;
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip finalization of this object, since the native router was
            // destroyed just above.
            GC.SuppressFinalize(this);
        }
    }

    public class EndpointImpl : IDisposable
    {
        Router m_router = null;

        //This stores the actual native OZComm_Endpoint handle
        unsafe private void* m_handle = null;

        ////These serve as typed function pointers to C# functions we wish to be invoked by native C.
        InternalConnectionAvailableDelegate m_connectionAvailableHandler = null; ///< Handler for a connection in the communications fabric.
        InternalConnectionUnavailableDelegate m_connectionUnavailableHandler = null; ///< Handler for an unavailable connection.
        InternalPeerSocketOpenedDelegate m_peerSocketOpenedHandler = null; ///< Handler for a matched binding and socket being opened.
        InternalPeerSocketClosedDelegate m_peerSocketClosedHandler = null; ///< Handler for a matched binding and socket being closed.
        InternalMessageDelegate m_messageHandler = null; ///< Handler for message data being received.
        InternalErrorDelegate m_errorHandler = null; ///< Handler for errors being logged relating to the Endpoint.

        //This holds our function callbacks for endpoint events to be invoked by native C
        System.Action<EndpointImpl, System.Guid, System.Guid, System.Collections.Generic.IDictionary<System.String, System.Byte[]>> m_connectionAvailable = null; ///< The registered connection available callback.
        System.Action<EndpointImpl, System.Guid>                                       m_connectionUnavailable = null; ///< The registered connection unavailable callback.
        System.Action<EndpointImpl, System.Guid>                                       m_peerSocketOpened = null; ///< The registered peer socket opened callback.
        System.Action<EndpointImpl, System.Guid>                                       m_peerSocketClosed = null; ///< The registered peer socket closed callback.
        System.Action<EndpointImpl, System.Guid, System.Byte[]>                        m_data = null; ///< The registered data receieved callback.
        System.Action<EndpointImpl>                                                    m_error = null; ///< The registered error callback.

        System.Threading.EventWaitHandle m_routerToEndpointWaitHandle = null; ///< The Router-to-Endpoint communications wait handle.

        //This stores the native C callback struct for the Endpoint
        unsafe OZComm_EndpointCallbacks* m_callbacks = null; ///< The native C callback struct for the Endpoint.

        /// <summary>
        /// Wraps the native OZComm_CreateEndpointImpl function: an endpoint of the router, named in_name, whose events go to the given callbacks when ReadMessages runs.
        /// </summary>
        unsafe public EndpointImpl(Router in_router, string in_name,
            System.Action<EndpointImpl, System.Guid, System.Guid, System.Collections.Generic.IDictionary<System.String, System.Byte[]>> in_connectionAvailable,
            System.Action<EndpointImpl, System.Guid> in_connectionUnavailable,
            System.Action<EndpointImpl, System.Guid> in_peerSocketOpened,
            System.Action<EndpointImpl, System.Guid> in_peerSocketClosed,
            System.Action<EndpointImpl, System.Guid, System.Byte[]> in_data,
            System.Action<EndpointImpl> in_error)
        {
            m_router = in_router;
            m_connectionAvailable = in_connectionAvailable;
            m_connectionUnavailable = in_connectionUnavailable;
            m_peerSocketOpened = in_peerSocketOpened;
            m_peerSocketClosed = in_peerSocketClosed;
            m_data = in_data;
            m_error = in_error;
            m_connectionAvailableHandler = ConnectionAvailableHandler;
            m_connectionUnavailableHandler = ConnectionUnavailableHandler;
            m_peerSocketOpenedHandler = PeerSocketOpenedHandler;
            m_peerSocketClosedHandler = PeerSocketClosedHandler;
            m_messageHandler = MessageHandler;
            m_errorHandler = ErrorHandler;

            m_callbacks = (OZComm_EndpointCallbacks*)Marshal.AllocHGlobal(sizeof(OZComm_EndpointCallbacks));
            m_callbacks->connectionAvailable = Marshal.GetFunctionPointerForDelegate(m_connectionAvailableHandler);
            m_callbacks->connectionUnavailable = Marshal.GetFunctionPointerForDelegate(m_connectionUnavailableHandler);
            m_callbacks->peerSocketOpened = Marshal.GetFunctionPointerForDelegate(m_peerSocketOpenedHandler);
            m_callbacks->peerSocketClosed = Marshal.GetFunctionPointerForDelegate(m_peerSocketClosedHandler);
            m_callbacks->message = Marshal.GetFunctionPointerForDelegate(m_messageHandler);
            m_callbacks->error = Marshal.GetFunctionPointerForDelegate(m_errorHandler);

            IntPtr name = Marshal.StringToHGlobalAnsi(in_name);
            try
            {
                void* handle;
                OZCommDotNetInterface.processStatus("Failed to create endpoint.", OZCommDotNetInterface.OZComm_CreateEndpointImpl((sbyte*)name, in_router.GetHandle(), &handle));
                m_handle = handle;
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }

            void* eventHandle;
            OZCommDotNetInterface.processStatus("Failed to get event handle.", OZCommDotNetInterface.OZComm_GetEventHandle(m_handle, &eventHandle));
            m_routerToEndpointWaitHandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            m_routerToEndpointWaitHandle.SafeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(new IntPtr(eventHandle), false);
        }

        /// <summary>
        /// Wraps the native OZComm_Bind function: binds in_address under in_bindingId for peers that pass in_connectionFilter; the metadata goes to those peers.
        /// </summary>
        unsafe public void Bind(Guid in_bindingId, Address in_address, ConnectionFilter in_connectionFilter, IDictionary<string, byte[]> in_bindingMetadata)
        {
            var metadata = (in_bindingMetadata ?? new Dictionary<string, byte[]>()).ToArray();
            var buffers = new List<IntPtr>();
            Func<IntPtr, IntPtr> keep = buffer => { buffers.Add(buffer); return buffer; };
            try
            {
                var entries = (OZComm_BindingMetadataEntry*)keep(Marshal.AllocHGlobal(sizeof(OZComm_BindingMetadataEntry) * Math.Max(1, metadata.Length)));
                for (int i = 0; i < metadata.Length; ++i)
                {
                    entries[i].key = (sbyte*)keep(Marshal.StringToHGlobalAnsi(metadata[i].Key));
                    entries[i].data = (byte*)keep(Marshal.AllocHGlobal(Math.Max(1, metadata[i].Value.Length)));
                    Marshal.Copy(metadata[i].Value, 0, (IntPtr)entries[i].data, metadata[i].Value.Length);
                    entries[i].length = (uint)metadata[i].Value.Length;
                }
                var domain = (sbyte*)keep(Marshal.StringToHGlobalAnsi(in_address.domain));
                var name = (sbyte*)keep(Marshal.StringToHGlobalAnsi(in_address.name));
                uint status = OZCommDotNetInterface.OZComm_Bind(m_handle, (OZComm_CommId*)&in_bindingId, domain, name,
                    in_connectionFilter.min, in_connectionFilter.max, entries, (uint)metadata.Length);
                OZCommDotNetInterface.processStatus("Failed to bind.", status);
            }
            finally
            {
                buffers.ForEach(Marshal.FreeHGlobal);
            }
        }

        /// <summary>
        /// Wraps the native OZComm_Unbind function.
        /// </summary>
        unsafe public void Unbind(Guid in_bindingId)
        {
            OZCommDotNetInterface.processStatus("Failed to unbind.", OZCommDotNetInterface.OZComm_Unbind(m_handle, (OZComm_CommId*)&in_bindingId));
        }

        /// <summary>
        /// Wraps the native OZComm_EnableSocket function.
        /// </summary>
        unsafe public void EnableSocket(Guid in_socketId)
        {
            OZCommDotNetInterface.processStatus("Failed to enable socket.", OZCommDotNetInterface.OZComm_EnableSocket(m_handle, (OZComm_CommId*)&in_socketId));
        }

        /// <summary>
        /// Wraps the native OZComm_DisableSocket function.
        /// </summary>
        unsafe public void DisableSocket(Guid in_socketId)
        {
            OZCommDotNetInterface.processStatus("Failed to disable socket.", OZCommDotNetInterface.OZComm_DisableSocket(m_handle, (OZComm_CommId*)&in_socketId));
        }

        /// <summary>
        /// Posts in_data to the peer on the socket through the native OZComm_PostMessage function.
        /// </summary>
        unsafe public void PostData(Guid in_socketId, byte[] in_data)
        {
            fixed (byte* data = in_data)
            {
                PostMessageHelper((OZComm_CommId*)&in_socketId, data, (uint)in_data.Length);
            }
        }

        unsafe private void DisposeFromGC()
        {
            // Reads the field into a local so the null check and the Dispose call act on the same
            // object.
            var tmpEventHandle = m_routerToEndpointWaitHandle;
            if (tmpEventHandle != null)
            {
                tmpEventHandle.Dispose();
            }
            // Clearing the field makes GetEventHandle return null after disposal and makes a
            // second pass skip the wait handle.
            m_routerToEndpointWaitHandle = null;

            // A second pass finds both cleared and destroys and frees nothing again.
            if (m_handle == null)
                return;

            //First unhook the native OZComm_EndpointImpl receiving data.
            OZCommDotNetInterface.OZComm_DestroyEndpointImpl(m_handle);
            m_handle = null;

            //Free up the native memory from the EndpointCallbacks allocation.
            OZCommDotNetInterface.delete(m_callbacks);
            m_callbacks = null;

            //Release the references to the delegates.
            m_connectionAvailableHandler = null;
            m_connectionUnavailableHandler = null;
            m_peerSocketOpenedHandler = null;
            m_peerSocketClosedHandler = null;
            m_messageHandler = null;
        }

        /// <summary>
        /// Returns the native OZComm_EndpointImpl handle.
        /// </summary>
        /// <returns>Native OZComm_EndpointImpl handle</returns>
        unsafe public void* GetHandle()
        {
            return m_handle;
        }

        /// <summary>
        /// Returns the Router-to-Endpoint wait handle. This returns a EventWaitHandle object, and as such it can be waited on by a C# WaitHandle.WaitOne(), WaitHandle.WaitOne(int), or WaitHandle.WaitOne(System.TimeSpan).
        /// </summary>
        /// <returns>Router-to-Endpoint wait handle (event C# wait handle)</returns>
        public System.Threading.EventWaitHandle GetEventHandle()
        {
            // Returns null once DisposeFromGC has run.
            return m_routerToEndpointWaitHandle;
        }

        /// <summary>
        /// Wraps the native OZComm_ReadMessages function.
        /// </summary>
        unsafe public void ReadMessages()
        {
            // The callback struct is passed along with the handle, so any events delivered here go
            // through this object's handlers.
            uint status = OZCommDotNetInterface.OZComm_ReadMessages(this.m_handle, m_callbacks);
            OZCommDotNetInterface.processStatus("Failed read messages.", status);
        }

        unsafe  private void PostMessageHelper(OZComm_CommId* in_socketId, byte* in_data, uint in_length)
        {
            uint status = OZCommDotNetInterface.OZComm_PostMessage(m_handle, in_socketId, in_data, in_length);
            OZCommDotNetInterface.processStatus("Failed to enable socket.", status);
        }

        unsafe private void ReleaseUnmanagedResources()
        {
            OZCommDotNetInterface.OZComm_DestroyEndpointImpl(m_handle);
        }

        unsafe private void ConnectionAvailableHandler(void* in_handle, OZComm_CommId* in_bindingId, OZComm_CommId* in_socketId,
            OZComm_BindingMetadataEntry* in_bindingMetadata, uint in_bindingMetadataCount)
        {
            OZComm_BindingMetadataEntry* bindingMetadataPtr;
            byte[] metadataBytes;
            uint metadataCount;

        //Populate a C# Dictionary to pass into our Endpoint Delegate
        var bindingMetadataDict = new System.Collections.Generic.Dictionary<System.String, System.Byte[]>();
            // The guard is needed because the do/while runs its body before testing. With a count
            // of 0, --metadataCount would wrap to uint.MaxValue. With no entries the callback gets
            // an empty dictionary.
            if (0 < in_bindingMetadataCount)
            {
                // The entries are read through the fields of OZComm_BindingMetadataEntry (key, data
                // pointer, length), which fits 32-bit and 64-bit pointers alike.
                bindingMetadataPtr = in_bindingMetadata;
                metadataCount = in_bindingMetadataCount;
                do
                {
                    // A length of 0 gives an empty array.
                    metadataBytes = new System.Byte[bindingMetadataPtr->length];
                    System.IntPtr bufferData = new System.IntPtr(bindingMetadataPtr->data);
                    System.Runtime.InteropServices.Marshal.Copy(bufferData, metadataBytes, 0, metadataBytes.Length);

                    // The key is a null-terminated char string. A repeated key makes
                    // Dictionary.Add throw ArgumentException before the callback runs.
                    bindingMetadataDict.Add(new System.String(bindingMetadataPtr->key), metadataBytes);
                    ++bindingMetadataPtr;
                }
                while (0 < --metadataCount);
            }

            //Now that everything is together, invoke the pre-assigned function callback.
            m_connectionAvailable(this, OZCommDotNetInterface.OZCommIdToGuid(in_bindingId), OZCommDotNetInterface.OZCommIdToGuid(in_socketId),
                bindingMetadataDict);
        }

        unsafe private void ConnectionUnavailableHandler(void* in_handle, OZComm_CommId* in_socketId)
        {
            System.Guid socketGuid = OZCommDotNetInterface.OZCommIdToGuid(in_socketId);

            //Now that everything is together, invoke the pre-assigned function callback.
            m_connectionUnavailable(this, socketGuid);
        }

        unsafe private void PeerSocketOpenedHandler(void* in_handle, OZComm_CommId* in_socketId)
        {
            System.Guid socketGuid = OZCommDotNetInterface.OZCommIdToGuid(in_socketId);

            //Now that everything is together, invoke the pre-assigned function callback.
            m_peerSocketOpened(this, socketGuid);
        }

        unsafe private void PeerSocketClosedHandler(void* in_handle, OZComm_CommId* in_socketId)
        {
            System.Guid socketGuid = OZCommDotNetInterface.OZCommIdToGuid(in_socketId);

            //Now that everything is together, invoke the pre-assigned function callback.
            m_peerSocketClosed(this, socketGuid);
        }

        unsafe  private void MessageHandler(void* in_handle, OZComm_CommId* in_socketId, byte* in_data, uint in_dataLengthBytes)
        {
            // A length above int.MaxValue turns negative in the cast and the array allocation
            // throws OverflowException. A length of 0 gives an empty array, and the copy moves
            // nothing.
            byte[] data = new byte[(int)in_dataLengthBytes];
            IntPtr bufferData = new IntPtr(in_data);
            // The callback receives a managed copy of the bytes, not a view of in_data.
            Marshal.Copy(bufferData, data, 0, data.Length);

            System.Guid socketGuid = OZCommDotNetInterface.OZCommIdToGuid(in_socketId);

            //Now that everything is together, invoke the pre-assigned function callback.
            m_data(this, socketGuid, data);
        }

        unsafe private void ErrorHandler(void* in_handle)
        {
            m_error(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only the explicit path disposes the managed wait handle, frees the callback
                // struct and drops the delegates. The other path destroys the native endpoint
                // alone and leaves managed objects untouched.
                DisposeFromGC();
            }
            else
            {
                ReleaseUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip finalization of this object, since teardown already ran
            // through Dispose(true).
            GC.SuppressFinalize(this);
        }
    }
}
