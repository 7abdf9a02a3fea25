/*
 * Binds managed code to a native messaging library and to the C++ runtime's module start-up and
 * shutdown. The native router, context, endpoint and socket functions return uint status codes,
 * which CheckError turns into CommException. The marshalling helpers build ANSI strings, vectors
 * of 4-byte string slots and 12-byte binding metadata entries in unmanaged memory, moving
 * ownership of each buffer so it is freed once. A second group keeps per-domain state: a
 * GCHandle-held load error message that start-up steps overwrite before they run, an interlocked
 * counter and once-flag around domain unload, and a reference-counted domain token that the
 * exit-list allocators depend on. Struct layouts are read at fixed 4-byte offsets, so the code
 * assumes 4-byte pointers.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using b;
using std;
using VALNOLIN.Comm;

internal partial class Module1
{
    /// <summary>
    /// Once-flag for DomainUnload: the first caller swaps it from 0 to 1 with Interlocked.Exchange,
    /// and only that caller runs the exit callbacks; ResetUninitializedFlag puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitializedFlag;

    /// <summary>
    /// Start-up stage progress values; each Reset*StageState method returns one of them to
    /// NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State firstStageState;

    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static b.Progress.State secondStageState;

    /// <summary>
    /// DomainUnload does nothing while this is 0; ResetInitializedFlag sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int initializedFlag;

    [FixedAddressValueType]
    internal static b.Progress.State thirdStageState;

    [FixedAddressValueType]
    internal static b.Progress.State fourthStageState;

    /// <summary>
    /// Capacity of the domain exit list in entries; _initatexit_app_domain sets it to 32, which
    /// fills the 128-byte block at 4 bytes per function pointer.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the domain exit list, stored as the result of EncodePointer, so it has to go
    /// through DecodePointer before it can be dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// End of the filled part of the exit list; it is set equal to the start, so a fresh list holds
    /// no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value for the domain token; GetDomainTokenHandle turns it back into a GCHandle
    /// when it is not null.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* domainTokenHandle;

    /// <summary>
    /// Reference count for the domain token: AcquireDomainToken adds one, and ReleaseDomainToken
    /// subtracts one and calls dn when the count reaches zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int domainTokenCount;

    /// <summary>
    /// Kernel32 pair that wraps and unwraps pointer values; a value produced by EncodePointer is
    /// only usable after DecodePointer in the same process.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "1594d")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ReleaseContainer(_Container_base0* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "15180")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_CreateRouter(void* p0, sbyte* p1, sbyte* p2, OZComm_RouterStatusListenerCallbacks* p3, void** p4);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "17615")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* @new(uint p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "18d50")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "19836")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxDetectRethrow(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "19bfd")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void OZComm_DestroyEndpointImpl(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "1ca63")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int CloseHandle(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "1cb85")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int DuplicateHandle(void* p0, void* p1, void* p2, void** p3, uint p4, int p5, uint p6);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1d41a")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_Bind(void* p0, OZComm_CommId* p1, sbyte* p2, sbyte* p3, ulong p4, ulong p5, OZComm_BindingMetadataEntry* p6, uint p7);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "1e48a")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1e8ad")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_Unbind(void* p0, OZComm_CommId* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1eb26")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void OZComm_ShutdownRouter(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1ed55")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1ef82")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "1f8ab")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1ffc0")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// CheckError reads this only for status 3, copying the returned null-terminated ANSI bytes
    /// into a managed string.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "1fd4b")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* OZComm_GetLastExceptionMessage();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "20986")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void OZComm_DestroyRouter(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "20a4e")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void OZComm_DestroyCommContext(void* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "20f13")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_GetEventHandle(void* p0, void** p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "21d8f")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_CreateEndpointImpl(sbyte* p0, void* p1, void** p2);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "21fb7")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_DisableSocket(void* p0, OZComm_CommId* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "2217b")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_EnableSocket(void* p0, OZComm_CommId* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "22670")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "22959")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_ReadMessages(void* p0, OZComm_EndpointCallbacks* p1);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "23d15")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* GetCurrentProcess();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "25bc3")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_PostMessage(void* p0, OZComm_CommId* p1, byte* p2, uint p3);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "25ecd")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint OZComm_CreateCommContext(void** p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "28b97")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void RaiseNativeError(sbyte* p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "28ec3")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void RaiseNativeFailure();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "29eb4")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* OZComm_GetErrorCodeMessage(uint p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "2a440")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void OZComm_ShutdownCommContext(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* _getFiberPtrId();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "2b955")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "32ecf")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "to_be_added")]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Copies in_str into unmanaged memory as a null-terminated ANSI string through
    /// Marshal.StringToHGlobalAnsi, stores its address in self and returns self. A null in_str
    /// gives a zero address, which the release helpers skip. The caller owns the buffer and must
    /// release it once with DestroyCString, FreeCString or DestroyCStringRange, each of which calls
    /// FreeHGlobal.
    /// </summary>
    internal static unsafe DotNetCString* CreateCString(DotNetCString* self, string in_str)
    {
        IntPtr buffer;
        int address;
        buffer = Marshal.StringToHGlobalAnsi(in_str);
        // Stored as a 32-bit int, matching the 4-byte slot a DotNetCString occupies in the vectors
        // below.
        address = (int)buffer.ToPointer();
        *(int*)self = address;
        return self;
    }

    /// <summary>
    /// Frees the buffer whose address sits in self and writes 0 back. A second call, or a later
    /// FreeCString on the same slot, then finds 0 and does nothing.
    /// </summary>
    internal static unsafe void DestroyCString(DotNetCString* self)
    {
        uint address;
        address = *(uint*)self;
        if (address != 0u)
        {
            nint buffer;
            buffer = new IntPtr(address);
            Marshal.FreeHGlobal(buffer);
            *(int*)self = 0;
        }
    }

    /// <summary>
    /// Same release as DestroyCString: a zero address is skipped; otherwise the HGlobal buffer is
    /// freed and the slot zeroed.
    /// </summary>
    internal static unsafe void FreeCString(DotNetCString* self)
    {
        uint address;
        address = *(uint*)self;
        if (address != 0u)
        {
            nint buffer;
            buffer = new IntPtr(address);
            Marshal.FreeHGlobal(buffer);
            *(int*)self = 0;
        }
    }

    /// <summary>
    /// A status of 0 is success and returns quietly. Any other status throws CommException carrying
    /// in_errorMessage and the code, and status 3 also carries the native library's last exception
    /// text. For example, in_error = 3 builds the three-argument exception with the string from
    /// OZComm_GetLastExceptionMessage, while in_error = 5 builds the two-argument one.
    /// </summary>
    internal static unsafe void CheckError(string in_errorMessage, uint in_error)
    {
        if (in_error != 0u)
        {
            if (in_error != 3u)
            {
                throw new CommException(in_errorMessage, in_error);
            }
            throw new CommException(in_errorMessage, in_error, new string(OZComm_GetLastExceptionMessage()));
        }
    }

    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// Copies the id's 16 bytes one by one into a managed array and hands them to the Guid(byte[])
    /// constructor. That constructor reads the first 4, then 2, then 2 bytes as little-endian
    /// fields and takes the last 8 in order. The loop count is fixed at 16, so OZComm_CommId must
    /// be at least 16 bytes long.
    /// </summary>
    internal static unsafe Guid CommIdToGuid(OZComm_CommId* in_commId)
    {
        int index;
        byte[] bytes;
        bytes = new byte[16];
        index = 0;
        do
        {
            bytes[index] = *((byte*)in_commId + index);
            index = index + 1;
        }
        while (index < 16);
        return new Guid(bytes);
    }

    /// <summary>
    /// Appends _Val to a vector whose header holds three 4-byte addresses: the first element at
    /// offset 0, one past the last element at 4, and the end of storage at 8. The element is moved
    /// rather than copied. Its address goes into the new slot and the source slot is set to 0, so
    /// the ANSI buffer has one owner and is freed once.
    /// </summary>
    internal static unsafe void PushBackCString(d* self, DotNetCString* _Val)
    {
        DotNetCString* last;
        last = (DotNetCString*)(*(int*)((nint)self + 4));
        // True only when _Val lies in [first, last), that is, when it is one of this vector's own
        // elements.
        if (_Val < last && (DotNetCString*)(*(int*)self) <= _Val)
        {
            nint index;
            DotNetCString* source;
            DotNetCString* target;
            bool moved;
            // The index is taken from the byte distance before bl may be called, so the element
            // can be found again afterwards; for example, first = 0x1000 and _Val = 0x1008 give
            // index 2.
            index = ((nint)_Val - *(int*)self) / 4;
            // A last address equal to the end of storage means there is no free slot, so bl is
            // called with 1 before anything is written.
            if ((int)last == *(int*)((nint)self + 8))
            {
                bl(self, 1u);
            }
            // Recomputed from the first address as read after the bl call, using the saved index,
            // so this step does not depend on the old _Val pointer.
            source = (DotNetCString*)(*(int*)self + index * 4);
            target = (DotNetCString*)(*(int*)((nint)self + 4));
            moved = false;
            try
            {
                // Copies the address into the new slot and zeroes the source, handing ownership of
                // the buffer over to the new slot.
                if (target != null)
                {
                    *(int*)target = *(int*)source;
                    *(int*)source = 0;
                }
                // moved becomes true only after the transfer; last then advances by one 4-byte
                // slot.
                moved = true;
            }
            finally
            {
                if (!moved)
                {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) += 4;
        }
        else
        {
            // Here _Val lies outside the vector, so it is read directly after the capacity check
            // without recomputing its position.
            DotNetCString* target;
            bool moved;
            if ((int)last == *(int*)((nint)self + 8))
            {
                bl(self, 1u);
            }
            target = (DotNetCString*)(*(int*)((nint)self + 4));
            moved = false;
            try
            {
                if (target != null)
                {
                    *(int*)target = *(int*)_Val;
                    *(int*)_Val = 0;
                }
                moved = true;
            }
            finally
            {
                if (!moved)
                {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) += 4;
        }
    }

    internal static unsafe void DestroyCStringVector(d* self)
    {
        bm(self);
    }

    internal static unsafe void DestroyEntryVector(e* self)
    {
        TidyEntryVector(self);
    }

    /// <summary>
    /// Releases the storage of a 12-byte-entry vector that has the same three-address header as the
    /// string vector. Nothing happens when first is 0. Otherwise ReleaseContainer runs, the block
    /// is passed to delete, and all three addresses are set to 0, leaving an empty vector that a
    /// second call leaves alone. The name and data pointers inside the entries are not freed here.
    /// </summary>
    internal static unsafe void TidyEntryVector(e* self)
    {
        if (*(int*)self != 0)
        {
            ReleaseContainer((_Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Appends one OZComm_BindingMetadataEntry built in place from the pointed-to values: the name
    /// address at offset 0, the data address at 4 and the size at 8, 12 bytes in all. When last
    /// equals the end of storage, br is called with 1 first. The strings and bytes are referenced,
    /// not copied, so they must stay alive for as long as the vector uses them.
    /// </summary>
    internal static unsafe void EmplaceBackEntry(e* self, sbyte** name, byte** data, int* size)
    {
        OZComm_BindingMetadataEntry* entry;
        OZComm_BindingMetadataEntry* target;
        bool constructed;
        if (*(int*)((nint)self + 4) == *(int*)((nint)self + 8))
        {
            br(self, 1u);
        }
        entry = (OZComm_BindingMetadataEntry*)(*(int*)((nint)self + 4));
        target = entry;
        constructed = false;
        try
        {
            if (entry != null)
            {
                uint length;
                int bytes;
                // size is read as int, passed through uint and stored as int, so the bit pattern
                // is kept unchanged; -1, for example, is stored as 0xFFFFFFFF.
                length = (uint)(*size);
                bytes = *(int*)data;
                *(int*)entry = *(int*)name;
                *(int*)((nint)entry + 4) = bytes;
                *(int*)((nint)entry + 8) = (int)length;
            }
            // last moves on by 12 only after all three fields are written.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, entry);
            }
        }
        *(int*)((nint)self + 4) += 12;
    }

    /// <summary>
    /// Frees each string buffer in the half-open range [_First, _Last), walking in 4-byte steps and
    /// zeroing each slot after FreeHGlobal. Zero slots are skipped, and an empty range does
    /// nothing; a 12-byte range covers three slots. The loop stops only on equality, so _Last must
    /// be reachable from _First in exact 4-byte steps.
    /// </summary>
    internal static unsafe void DestroyCStringRange(DotNetCString* _First, DotNetCString* _Last, f* _Al)
    {
        DotNetCString* current = _First;
        if (_First != _Last)
        {
            do
            {
                uint address;
                address = *(uint*)current;
                if (address != 0u)
                {
                    nint buffer;
                    buffer = new IntPtr(address);
                    Marshal.FreeHGlobal(buffer);
                    *(int*)current = 0;
                }
                current = (DotNetCString*)((nint)current + 4);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// uint.MaxValue means no reason has been recorded and counts as true. A recorded reason of 0
    /// or 1 returns false, and any other value returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeDllMainReason()
    {
        var hasReason = __native_dllmain_reason != uint.MaxValue;
        if (!hasReason)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Both exceptions are kept: the first cause as innerException and the later one raised during
    /// cleanup as nestedException.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module " + "to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Handlers added here run from ModuleUninitializer; RegisterDomainUnload adds DomainUnload
    /// this way.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe Guid GuidFromNative(_GUID* guid)
    {
        return new Guid(*(uint*)guid, *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [SecuritySafeCritical]
    internal static unsafe int NoOpCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsModuleInitialization()
    {
        return ce() && !an || cf() && !ap && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReadStartupFlag()
    {
        return ao;
    }

    /// <summary>
    /// These reset helpers put each flag and stage back to its starting value: 0, false or
    /// NotStarted.
    /// </summary>
    internal static void ResetInitializedFlag()
    {
        initializedFlag = 0;
    }

    internal static void ResetUninitializedFlag()
    {
        uninitializedFlag = 0;
    }

    internal static void ResetDefaultDomainFlag()
    {
        isDefaultDomain = false;
    }

    internal static void ResetThirdStageState()
    {
        thirdStageState = b.Progress.State.NotStarted;
    }

    internal static void ResetSecondStageState()
    {
        secondStageState = b.Progress.State.NotStarted;
    }

    internal static void ResetFourthStageState()
    {
        fourthStageState = b.Progress.State.NotStarted;
    }

    internal static void ResetFirstStageState()
    {
        firstStageState = b.Progress.State.NotStarted;
    }

    [SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(LanguageSupport* self)
    {
        SetLoadErrorMessage((m*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ci();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterDomainUnload(LanguageSupport* self)
    {
        SetLoadErrorMessage((m*)self, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(DomainUnload);
    }

    [SecurityCritical]
    internal static void RunAppDomainExitCallbacks()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal static unsafe int RunProcessExit(void* cookie)
    {
        _exit_callback();
        an = false;
        if (au)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            au = false;
        }
        ap = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (initializedFlag != 0 && Interlocked.Exchange(ref uninitializedFlag, 1) == 0)
        {
            var flag = Interlocked.Decrement(ref aq) == 0;
            RunAppDomainExitCallbacks();
            if (flag)
            {
                cz();
            }
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void CleanupAfterFailure(LanguageSupport* self, Exception innerException)
    {
        try
        {
            var flag = Interlocked.Decrement(ref aq) == 0;
            RunAppDomainExitCallbacks();
            if (flag)
            {
                cz();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* self)
    {
        CreateLoadErrorMessage((m*)self);
        return self;
    }

    [SecurityCritical]
    internal static unsafe void DestructLanguageSupport(LanguageSupport* self)
    {
        FreeLoadErrorMessage((m*)self);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void InitializeLanguageSupport(LanguageSupport* self)
    {
        bool flag = false;
        // The increment sits in the finally of an empty try inside a constrained region, so the
        // increment and the flag assignment happen together and are not split by a thread abort.
        // The flag then tells the catch blocks whether aq must be decremented.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadErrorMessage((m*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref aq);
                flag = true;
            }
            cw(self);
        }
        catch (Exception innerException)
        {
            if (flag)
            {
                CleanupAfterFailure(self, innerException);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((m*)self), innerException);
        }
        catch
        {
            if (flag)
            {
                CleanupAfterFailure(self, null);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((m*)self), (Exception)null);
        }
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe m* CreateLoadErrorMessage(m* self)
    {
        IntPtr handle;
        int address;
        handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        address = (int)handle.ToPointer();
        *(int*)self = address;
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeLoadErrorMessage(m* self)
    {
        nint address;
        address = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)address;
        handle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe m* SetLoadErrorMessage(m* self, string message)
    {
        nint address;
        address = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)address;
        handle.Target = message;
        return self;
    }

    [SecuritySafeCritical]
    internal static unsafe string GetLoadErrorMessage(m* self)
    {
        nint address;
        address = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)address;
        return (string)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ValueType GetDomainTokenHandle()
    {
        nint address;
        if (domainTokenHandle != null)
        {
            address = new IntPtr(domainTokenHandle);
            return GCHandle.FromIntPtr(address);
        }
        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void SetDomainToken(object value)
    {
        domainTokenHandle = null;
        dl(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDomainToken()
    {
        return dm() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AcquireDomainToken()
    {
        if (!HasDomainToken())
        {
            SetDomainToken(new object());
            domainTokenCount = 0;
        }
        domainTokenCount = domainTokenCount + 1;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseDomainToken()
    {
        domainTokenCount = domainTokenCount - 1;
        if (domainTokenCount == 0)
        {
            dn();
        }
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    [SecurityCritical]
    internal static bool TryAcquireDomainToken()
    {
        AcquireDomainToken();
        return HasDomainToken();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseDomainTokenReference()
    {
        ReleaseDomainToken();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        if (TryAcquireDomainToken() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            az = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            ba = az;
            ay = 32u;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool flag = true;
        if (TryAcquireDomainToken() == flag)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
