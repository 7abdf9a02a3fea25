/*
 * Defines the managed side of a .NET wrapper over the OZComm C API. It provides address and filter
 * values, a process-wide log hook, and the exception raised for failed calls. processStatus turns
 * each nonzero C status into that exception. The sequential structs and Cdecl delegate types
 * mirror native layouts and callback signatures, so data and function pointers can cross the
 * boundary in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace VALNOLIN.Comm
{
    /// <summary>
    /// An OZComm address: the domain and the name a binding is reached by (e.g. "ozapp", "rest").
    /// </summary>
    public class Address
    {
        public readonly string domain;
        public readonly string name;

        public Address(string domain, string name)
        {
            this.domain = domain;
            this.name = name;
        }

        /// <summary>
        /// For new Address("ozapp", "rest") this gives "ozapp/rest"; a null part becomes an empty
        /// string in the concatenation.
        /// </summary>
        public override string ToString() => domain + "/" + name;
    }

    /// <summary>
    /// The range of peer connection types a binding accepts.
    /// </summary>
    public class ConnectionFilter
    {
        public readonly ulong min;
        public readonly ulong max;

        /// <summary>
        /// Both bounds are stored as given, and nothing here checks their order.
        /// </summary>
        public ConnectionFilter(ulong min, ulong max)
        {
            this.min = min;
            this.max = max;
        }
    }

    /// <summary>
    /// Without explicit values the members are numbered 0, 1 and 2 in declaration order.
    /// </summary>
    public enum RouterConnectionState
    {
        Disconnected,
        Connected,
        Down
    }

    public static class InterfaceSettings
    {
        /// <summary>
        /// Receives the router's log lines: category, severity, message.
        /// </summary>
        public static Action<string, uint, string> LogHandler { get; private set; }

        /// <summary>
        /// The handler is held in one static property for the whole process, so a later call
        /// replaces the earlier handler.
        /// </summary>
        public static void SetLogHandler(Action<string, uint, string> in_logHandler)
        {
            LogHandler = in_logHandler;
        }
    }

    /// <summary>
    /// A failed OZComm call: the caller's message, the status code and, for code 3, the router's exception text.
    /// </summary>
    public class CommException : Exception
    {
        /// <summary>
        /// Holds the raw C status, so callers can branch on the code rather than parse the message.
        /// </summary>
        public uint ErrorCode { get; private set; }

        /// <summary>
        /// Example: ("Send failed", 5) yields the message "Send failed (OZComm error 5)".
        /// </summary>
        public CommException(string in_message, uint in_errorCode) : base(in_message + " (OZComm error " + in_errorCode + ")")
        {
            ErrorCode = in_errorCode;
        }

        public CommException(string in_message, uint in_errorCode, string in_exceptionMessage) : base(in_message + " (OZComm error " + in_errorCode + ": " + in_exceptionMessage + ")")
        {
            ErrorCode = in_errorCode;
        }
    }

    /// <summary>
    /// The wrapper's check of a C API status, called as OZCommDotNetInterface.processStatus.
    /// </summary>
    static class OZCommStatus
    {
        /// <summary>
        /// Declares static extension members on OZCommDotNetInterface, so the check reads as a
        /// member of that type at call sites.
        /// </summary>
        extension(OZCommDotNetInterface)
        {
            /// <summary>
            /// Any status but 0 becomes a CommException; for status 3 the router has stored an error description, which is
            /// fetched and attached to it.
            /// </summary>
            public static unsafe void processStatus(string in_errorMessage, uint in_status)
            {
                if (in_status == 0) return;
                if (in_status != 3) throw new CommException(in_errorMessage, in_status);
                // The returned pointer is read as a zero-terminated byte string and copied into a
                // managed string.
                throw new CommException(in_errorMessage, in_status, new string(OZCommDotNetInterface.OZComm_GetLastExceptionMessage()));
            }
        }
    }

    /// <summary>
    /// Sequential layout keeps field order identical to the native struct, so pointers to it can be
    /// passed to and from C.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct OZComm_CommId
    {
        /// <summary>
        /// The fixed buffer stores the 16 id bytes inline, making the struct exactly 16 bytes with
        /// no managed array reference.
        /// </summary>
        public fixed byte bytes[16];
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct OZComm_BindingMetadataEntry
    {
        /// <summary>
        /// key points to a zero-terminated string, while data has no terminator and its size comes
        /// only from length.
        /// </summary>
        public sbyte* key;
        public byte* data;
        public uint length;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OZComm_RouterStatusListenerCallbacks
    {
        /// <summary>
        /// Each field holds an unmanaged function pointer with the signature of the matching
        /// Internal delegate below.
        /// </summary>
        public IntPtr onConnectionCreated;
        public IntPtr onConnectionDestroyed;
        public IntPtr onConnectionStateChanged;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct OZComm_EndpointCallbacks
    {
        public IntPtr connectionAvailable;
        public IntPtr connectionUnavailable;
        public IntPtr peerSocketOpened;
        public IntPtr peerSocketClosed;
        public IntPtr message;
        public IntPtr error;
    }

    /// <summary>
    /// Cdecl matches the C calling convention; a delegate turned into a function pointer must stay
    /// referenced for as long as native code may call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalOnConnectionCreatedDelegate(sbyte* in_remoteRouterName);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalOnConnectionDestroyedDelegate(sbyte* in_remoteRouterName);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalOnConnectionStateChangedDelegate(sbyte* in_remoteRouterName, uint in_state);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalConnectionAvailableDelegate(void* in_handle, OZComm_CommId* in_bindingId, OZComm_CommId* in_socketId, OZComm_BindingMetadataEntry* in_bindingMetadata, uint in_bindingMetadataCount);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalConnectionUnavailableDelegate(void* in_handle, OZComm_CommId* in_socketId);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalPeerSocketOpenedDelegate(void* in_handle, OZComm_CommId* in_socketId);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalPeerSocketClosedDelegate(void* in_handle, OZComm_CommId* in_socketId);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalMessageDelegate(void* in_handle, OZComm_CommId* in_socketId, byte* in_data, uint in_dataLengthBytes);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] unsafe delegate void InternalErrorDelegate(void* in_handle);
}
