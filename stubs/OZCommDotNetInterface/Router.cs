// Stand-in for the native OZComm router: the objects behind the C API's handles.
using System;
using System.Collections.Generic;
using System.Threading;

namespace OZCommDotNetInterface
{
    public class Context
    {
        public bool Shutdown;
        public readonly List<Router> Routers = new List<Router>();
    }

    /// <summary>
    /// A router named by its id; the NetworkConfig.xml text and the status listener callbacks (a
    /// native OZComm_RouterStatusListenerCallbacks) are kept for the connections it makes.
    /// </summary>
    public class Router
    {
        public readonly Context Context;
        public readonly string NetworkConfig, RouterId;
        public readonly IntPtr StatusCallbacks;
        public readonly List<Endpoint> Endpoints = new List<Endpoint>();
        public bool Shutdown;

        public Router(Context in_context, string in_networkConfig, string in_routerId, IntPtr in_statusCallbacks)
        {
            if (string.IsNullOrEmpty(in_routerId)) throw new ArgumentException("Router id missing.");
            System.Xml.Linq.XDocument.Parse(in_networkConfig);
            Context = in_context;
            NetworkConfig = in_networkConfig;
            RouterId = in_routerId;
            StatusCallbacks = in_statusCallbacks;
            lock (in_context.Routers) in_context.Routers.Add(this);
        }
    }

    public class Binding
    {
        public Guid Id;
        public string Domain, Name;
        public ulong FilterMin, FilterMax;
    }

    /// <summary>
    /// An endpoint: its bindings and enabled sockets. Events for it are queued and delivered
    /// through the callbacks ReadMessages is given; Event is set while events wait.
    /// </summary>
    public class Endpoint
    {
        public readonly Router Router;
        public readonly string Name;
        public readonly AutoResetEvent Event = new AutoResetEvent(false);
        public readonly Dictionary<Guid, Binding> Bindings = new Dictionary<Guid, Binding>();
        public readonly HashSet<Guid> EnabledSockets = new HashSet<Guid>();
        readonly Queue<Action<IntPtr>> m_events = new Queue<Action<IntPtr>>();

        public Endpoint(Router in_router, string in_name)
        {
            Router = in_router;
            Name = in_name;
            lock (in_router.Endpoints) in_router.Endpoints.Add(this);
        }

        public void Bind(Binding in_binding)
        {
            lock (this) Bindings.Add(in_binding.Id, in_binding);
        }

        public void Unbind(Guid in_bindingId)
        {
            lock (this) if (!Bindings.Remove(in_bindingId)) throw new ArgumentException("Unknown binding " + in_bindingId + ".");
        }

        public void EnableSocket(Guid in_socketId)
        {
            lock (this) EnabledSockets.Add(in_socketId);
        }

        public void DisableSocket(Guid in_socketId)
        {
            lock (this) EnabledSockets.Remove(in_socketId);
        }

        public void PostMessage(Guid in_socketId, byte[] in_data)
        {
            lock (this) if (!EnabledSockets.Contains(in_socketId)) throw new ArgumentException("Socket " + in_socketId + " is not enabled.");
        }

        public void Queue(Action<IntPtr> in_event)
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
