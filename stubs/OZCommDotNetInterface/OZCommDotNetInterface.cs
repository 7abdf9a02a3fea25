// Stand-in for the native OZComm router's C API (OZComm_* functions of the mixed-mode OZCommDotNetInterface assembly): handles are managed objects held by GCHandle.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using OZCommDotNetInterface;

namespace VALNOLIN.Comm
{
    /// <summary>
    /// The router's C API. Status 0 is success; 3 means the call failed with the text OZComm_GetLastExceptionMessage returns
    /// (VALNOLIN.Comm checks the status and throws its CommException).
    /// </summary>
    public static unsafe class OZCommDotNetInterface
    {
        public const uint StatusOk = 0, StatusException = 3;

        [ThreadStatic] static IntPtr t_lastExceptionMessage;

        static uint Run(Action in_call)
        {
            try
            {
                in_call();
                return StatusOk;
            }
            catch (Exception e)
            {
                Marshal.FreeHGlobal(t_lastExceptionMessage);
                t_lastExceptionMessage = Marshal.StringToHGlobalAnsi(e.GetBaseException().Message);
                return StatusException;
            }
        }

        static void* NewHandle(object in_object) => GCHandle.ToIntPtr(GCHandle.Alloc(in_object)).ToPointer();

        static T Get<T>(void* in_handle) => (T)GCHandle.FromIntPtr((IntPtr)in_handle).Target;

        static void Free(void* in_handle)
        {
            if (in_handle != null) GCHandle.FromIntPtr((IntPtr)in_handle).Free();
        }

        public static sbyte* OZComm_GetLastExceptionMessage() => (sbyte*)t_lastExceptionMessage;

        public static Guid OZCommIdToGuid(void* in_commId)
        {
            var bytes = new byte[16];
            Marshal.Copy((IntPtr)in_commId, bytes, 0, 16);
            return new Guid(bytes);
        }

        public static void delete(void* in_memory) => Marshal.FreeHGlobal((IntPtr)in_memory);

        public static uint OZComm_CreateCommContext(void** out_context)
        {
            *out_context = NewHandle(new Context());
            return StatusOk;
        }

        public static void OZComm_ShutdownCommContext(void* in_context) => Get<Context>(in_context).Shutdown = true;

        public static void OZComm_DestroyCommContext(void* in_context) => Free(in_context);

        public static uint OZComm_CreateRouter(void* in_context, sbyte* in_networkConfig, sbyte* in_routerId, void* in_callbacks, void** out_router)
        {
            var context = Get<Context>(in_context);
            string config = new string(in_networkConfig), routerId = new string(in_routerId);
            IntPtr callbacks = (IntPtr)in_callbacks;
            Router router = null;
            uint status = Run(() => router = new Router(context, config, routerId, callbacks));
            if (status == StatusOk) *out_router = NewHandle(router);
            return status;
        }

        public static void OZComm_ShutdownRouter(void* in_router) => Get<Router>(in_router).Shutdown = true;

        public static void OZComm_DestroyRouter(void* in_router)
        {
            Get<Router>(in_router).Destroy();
            Free(in_router);
        }

        public static uint OZComm_CreateEndpointImpl(sbyte* in_name, void* in_router, void** out_endpoint)
        {
            *out_endpoint = NewHandle(new Endpoint(Get<Router>(in_router), new string(in_name)));
            return StatusOk;
        }

        public static void OZComm_DestroyEndpointImpl(void* in_endpoint)
        {
            Get<Endpoint>(in_endpoint).Destroy();
            Free(in_endpoint);
        }

        public static uint OZComm_GetEventHandle(void* in_endpoint, void** out_event)
        {
            *out_event = Get<Endpoint>(in_endpoint).Event.SafeWaitHandle.DangerousGetHandle().ToPointer();
            return StatusOk;
        }

        public static uint OZComm_Bind(void* in_endpoint, void* in_bindingId, sbyte* in_addressDomain, sbyte* in_addressName, ulong in_filterMin, ulong in_filterMax, void* in_metadata, uint in_metadataCount)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            var binding = new Binding { Id = OZCommIdToGuid(in_bindingId), Domain = new string(in_addressDomain), Name = new string(in_addressName), FilterMin = in_filterMin, FilterMax = in_filterMax,
                                        Metadata = new System.Collections.Generic.Dictionary<string, byte[]>() };
            for (var entry = (MetadataEntry*)in_metadata; entry < (MetadataEntry*)in_metadata + in_metadataCount; ++entry)
            {
                var data = new byte[entry->Length];
                Marshal.Copy(entry->Data, data, 0, data.Length);
                binding.Metadata[new string((sbyte*)entry->Key)] = data;
            }
            return Run(() => endpoint.Bind(binding));
        }

        public static uint OZComm_Unbind(void* in_endpoint, void* in_bindingId)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            var bindingId = OZCommIdToGuid(in_bindingId);
            return Run(() => endpoint.Unbind(bindingId));
        }

        public static uint OZComm_EnableSocket(void* in_endpoint, void* in_socketId)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            var socketId = OZCommIdToGuid(in_socketId);
            return Run(() => endpoint.EnableSocket(socketId));
        }

        public static uint OZComm_DisableSocket(void* in_endpoint, void* in_socketId)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            var socketId = OZCommIdToGuid(in_socketId);
            return Run(() => endpoint.DisableSocket(socketId));
        }

        public static uint OZComm_PostMessage(void* in_endpoint, void* in_socketId, byte* in_data, uint in_length)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            var socketId = OZCommIdToGuid(in_socketId);
            var data = new byte[in_length];
            Marshal.Copy((IntPtr)in_data, data, 0, data.Length);
            return Run(() => endpoint.PostMessage(socketId, data));
        }

        public static uint OZComm_ReadMessages(void* in_endpoint, void* in_callbacks)
        {
            var endpoint = Get<Endpoint>(in_endpoint);
            IntPtr callbacks = (IntPtr)in_callbacks;
            return Run(() => endpoint.ReadMessages(callbacks));
        }
    }
}
