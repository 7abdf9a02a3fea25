// Stand-in for the native OZComm router: the objects behind the C API's handles. All routers of a process are connected to
// each other; bindings of different routers at one address whose connection filters overlap are joined by a pair of sockets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

namespace OZCommDotNetInterface
{
    public class Context
    {
        public bool Shutdown;
        public readonly List<Router> Routers = new List<Router>();
    }

    /// <summary>
    /// A native OZComm_BindingMetadataEntry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MetadataEntry
    {
        public IntPtr Key, Data;
        public uint Length;
    }

    /// <summary>
    /// A router named by its id, with the status listener callbacks (a native OZComm_RouterStatusListenerCallbacks) that
    /// hear of the other routers. A router of the NetworkConfig.xml that names an assembly and a type (the bridge
    /// stand-in) is started in this process, as new type(networkConfig, routerId), when another router is created.
    /// </summary>
    public class Router
    {
        /// <summary>
        /// The routers of this process; it also guards all bindings and sockets.
        /// </summary>
        public static readonly List<Router> Network = new List<Router>();
        static readonly List<object> s_hostedPeers = new List<object>();

        public readonly Context Context;
        public readonly string NetworkConfig, RouterId;
        public readonly IntPtr StatusCallbacks;
        public readonly List<Endpoint> Endpoints = new List<Endpoint>();
        public bool Shutdown;

        public Router(Context in_context, string in_networkConfig, string in_routerId, IntPtr in_statusCallbacks)
        {
            if (string.IsNullOrEmpty(in_routerId)) throw new ArgumentException("Router id missing.");
            var peers = XDocument.Parse(in_networkConfig).Descendants("Router").Where(r => r.Attribute("assembly") != null && (string)r.Attribute("id") != in_routerId);
            Context = in_context;
            NetworkConfig = in_networkConfig;
            RouterId = in_routerId;
            StatusCallbacks = in_statusCallbacks;
            lock (in_context.Routers) in_context.Routers.Add(this);
            lock (Network)
            {
                foreach (var other in Network)
                {
                    other.Notify(0, RouterId, null);
                    other.Notify(2, RouterId, 1);
                    Notify(0, other.RouterId, null);
                    Notify(2, other.RouterId, 1);
                }
                Network.Add(this);
                try
                {
                    foreach (var peer in peers.Where(p => !Network.Any(r => r.RouterId == (string)p.Attribute("id"))))
                        s_hostedPeers.Add(Activator.CreateInstance(Assembly.LoadFrom((string)peer.Attribute("assembly")).GetType((string)peer.Attribute("type"), true),
                                                                   in_networkConfig, (string)peer.Attribute("id")));
                }
                catch (Exception)
                {
                    Destroy();
                    throw;
                }
            }
        }

        /// <summary>
        /// Calls status callback number in_slot (0 created, 1 destroyed, 2 state changed; state 1 is connected).
        /// </summary>
        unsafe void Notify(int in_slot, string in_remoteRouterName, uint? in_state)
        {
            IntPtr function = Marshal.ReadIntPtr(StatusCallbacks, in_slot * IntPtr.Size), name = Marshal.StringToHGlobalAnsi(in_remoteRouterName);
            try
            {
                if (in_state == null) ((delegate* unmanaged[Cdecl]<sbyte*, void>)function)((sbyte*)name);
                else ((delegate* unmanaged[Cdecl]<sbyte*, uint, void>)function)((sbyte*)name, in_state.Value);
            }
            finally
            {
                Marshal.FreeHGlobal(name);
            }
        }

        public void Destroy()
        {
            lock (Network)
            {
                if (!Network.Remove(this)) return;
                foreach (var other in Network) other.Notify(1, RouterId, null);
            }
        }
    }

    public class Binding
    {
        public Guid Id;
        public string Domain, Name;
        public ulong FilterMin, FilterMax;
        public Dictionary<string, byte[]> Metadata;
        public Endpoint Endpoint;

        public bool Matches(Binding in_other) => in_other.Endpoint.Router != Endpoint.Router && in_other.Domain == Domain && in_other.Name == Name &&
                                                 Math.Max(FilterMin, in_other.FilterMin) <= Math.Min(FilterMax, in_other.FilterMax);
    }

    /// <summary>
    /// One end of a connection between two bindings. Messages for it wait in Pending until it is enabled.
    /// </summary>
    public class Socket
    {
        public Guid Id = Guid.NewGuid();
        public Binding Binding;
        public Socket Peer;
        public bool Enabled;
        public readonly List<byte[]> Pending = new List<byte[]>();
    }

    /// <summary>
    /// An endpoint: its bindings and sockets. Events for it are queued and delivered through the callbacks (a native
    /// OZComm_EndpointCallbacks) that ReadMessages is given; Event is set while events wait.
    /// </summary>
    public class Endpoint
    {
        public readonly Router Router;
        public readonly string Name;
        public readonly AutoResetEvent Event = new AutoResetEvent(false);
        public readonly Dictionary<Guid, Binding> Bindings = new Dictionary<Guid, Binding>();
        public readonly Dictionary<Guid, Socket> Sockets = new Dictionary<Guid, Socket>();
        readonly Queue<Action<IntPtr>> m_events = new Queue<Action<IntPtr>>();

        public Endpoint(Router in_router, string in_name)
        {
            Router = in_router;
            Name = in_name;
            lock (Router.Network) in_router.Endpoints.Add(this);
        }

        static IEnumerable<Binding> AllBindings => Router.Network.SelectMany(r => r.Endpoints).SelectMany(e => e.Bindings.Values);

        public void Bind(Binding in_binding)
        {
            lock (Router.Network)
            {
                in_binding.Endpoint = this;
                Bindings.Add(in_binding.Id, in_binding);
                foreach (var other in AllBindings.Where(in_binding.Matches).ToList())
                {
                    Socket mine = new Socket { Binding = in_binding }, theirs = new Socket { Binding = other, Peer = mine };
                    mine.Peer = theirs;
                    ConnectionAvailable(mine);
                    other.Endpoint.ConnectionAvailable(theirs);
                }
            }
        }

        unsafe void ConnectionAvailable(Socket in_socket)
        {
            Sockets.Add(in_socket.Id, in_socket);
            var metadata = in_socket.Peer.Binding.Metadata.ToArray();
            Queue(callbacks =>
            {
                var entries = new MetadataEntry[metadata.Length];
                var handles = metadata.Select(m => GCHandle.Alloc(m.Value, GCHandleType.Pinned)).ToList();
                var keys = metadata.Select(m => Marshal.StringToHGlobalAnsi(m.Key)).ToList();
                try
                {
                    for (int i = 0; i < entries.Length; ++i) entries[i] = new MetadataEntry { Key = keys[i], Data = handles[i].AddrOfPinnedObject(), Length = (uint)metadata[i].Value.Length };
                    Guid bindingId = in_socket.Binding.Id, socketId = in_socket.Id;
                    fixed (MetadataEntry* entry = entries)
                        ((delegate* unmanaged[Cdecl]<void*, Guid*, Guid*, MetadataEntry*, uint, void>)Callback(callbacks, 0))(null, &bindingId, &socketId, entry, (uint)entries.Length);
                }
                finally
                {
                    handles.ForEach(h => h.Free());
                    keys.ForEach(Marshal.FreeHGlobal);
                }
            });
        }

        /// <summary>
        /// Function number in_slot of a native OZComm_EndpointCallbacks.
        /// </summary>
        static IntPtr Callback(IntPtr in_callbacks, int in_slot) => Marshal.ReadIntPtr(in_callbacks, in_slot * IntPtr.Size);

        /// <summary>
        /// Queues callback in_slot (1 connection unavailable, 2 peer socket opened, 3 peer socket closed) for the socket.
        /// </summary>
        unsafe void Queue(int in_slot, Guid in_socketId) => Queue(callbacks =>
        {
            Guid socketId = in_socketId;
            ((delegate* unmanaged[Cdecl]<void*, Guid*, void>)Callback(callbacks, in_slot))(null, &socketId);
        });

        unsafe void QueueMessage(Guid in_socketId, byte[] in_data) => Queue(callbacks =>
        {
            Guid socketId = in_socketId;
            fixed (byte* data = in_data) ((delegate* unmanaged[Cdecl]<void*, Guid*, byte*, uint, void>)Callback(callbacks, 4))(null, &socketId, data, (uint)in_data.Length);
        });

        Socket GetSocket(Guid in_socketId)
        {
            Socket socket;
            if (!Sockets.TryGetValue(in_socketId, out socket)) throw new ArgumentException("Unknown socket " + in_socketId + ".");
            return socket;
        }

        void Close(Socket in_socket)
        {
            Sockets.Remove(in_socket.Id);
            in_socket.Peer.Binding.Endpoint.Sockets.Remove(in_socket.Peer.Id);
            in_socket.Peer.Binding.Endpoint.Queue(1, in_socket.Peer.Id);
        }

        public void Unbind(Guid in_bindingId)
        {
            lock (Router.Network)
            {
                if (!Bindings.Remove(in_bindingId)) throw new ArgumentException("Unknown binding " + in_bindingId + ".");
                Sockets.Values.Where(s => s.Binding.Id == in_bindingId).ToList().ForEach(Close);
            }
        }

        public void EnableSocket(Guid in_socketId)
        {
            lock (Router.Network)
            {
                var socket = GetSocket(in_socketId);
                socket.Enabled = true;
                socket.Pending.ForEach(data => QueueMessage(in_socketId, data));
                socket.Pending.Clear();
                socket.Peer.Binding.Endpoint.Queue(2, socket.Peer.Id);
                if (socket.Peer.Enabled) Queue(2, in_socketId);
            }
        }

        public void DisableSocket(Guid in_socketId)
        {
            lock (Router.Network)
            {
                Socket socket;
                if (!Sockets.TryGetValue(in_socketId, out socket) || !socket.Enabled) return;
                socket.Enabled = false;
                socket.Peer.Binding.Endpoint.Queue(3, socket.Peer.Id);
            }
        }

        public void PostMessage(Guid in_socketId, byte[] in_data)
        {
            lock (Router.Network)
            {
                var socket = GetSocket(in_socketId);
                if (!socket.Enabled) throw new ArgumentException("Socket " + in_socketId + " is not enabled.");
                if (socket.Peer.Enabled) socket.Peer.Binding.Endpoint.QueueMessage(socket.Peer.Id, in_data);
                else socket.Peer.Pending.Add(in_data);
            }
        }

        /// <summary>
        /// Unbinds all, so the peers hear that their connections are gone.
        /// </summary>
        public void Destroy()
        {
            lock (Router.Network)
            {
                Bindings.Keys.ToList().ForEach(Unbind);
                Router.Endpoints.Remove(this);
            }
            Event.Dispose();
        }

        void Queue(Action<IntPtr> in_event)
        {
            lock (m_events) m_events.Enqueue(in_event);
            Event.Set();
        }

        public void ReadMessages(IntPtr in_callbacks)
        {
            while (true)
            {
                Action<IntPtr> next;
                lock (m_events)
                {
                    if (m_events.Count == 0) return;
                    next = m_events.Dequeue();
                }
                next(in_callbacks);
            }
        }
    }
}
