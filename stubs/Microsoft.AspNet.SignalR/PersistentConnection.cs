// Stand-in for ASP.NET SignalR's persistent connections. Transport at the mapped URL: POST connect (answers {"ConnectionId":…}),
// POST send (form fields connectionId, data), GET poll?connectionId= (waits up to 5 s, answers a JSON array of the messages sent
// to the connection), POST reconnect, POST abort. A connection not polled for DisconnectTimeout is disconnected.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Routing;
using Newtonsoft.Json;

namespace Microsoft.AspNet.SignalR
{
    public interface IRequest
    {
        IPrincipal User { get; }
    }

    public interface IConnection
    {
        Task Send(string connectionId, object value);
    }

    public interface IPersistentConnectionContext
    {
        IConnection Connection { get; }
    }

    public interface IDependencyResolver
    {
        object GetService(Type serviceType);
        IEnumerable<object> GetServices(Type serviceType);
    }

    /// <summary>
    /// SignalR's own services; this stand-in needs none beyond the ones it makes itself.
    /// </summary>
    public class DefaultDependencyResolver : IDependencyResolver
    {
        /// <summary>
        /// Every service type gives null in this stub, whereas SignalR's default resolver hands out
        /// its registered default services. Transport.Create then falls back to
        /// Activator.CreateInstance, so a PersistentConnection needs a public parameterless
        /// constructor unless another resolver is assigned to GlobalHost.DependencyResolver.
        /// </summary>
        public virtual object GetService(Type serviceType) => null;
        public virtual IEnumerable<object> GetServices(Type serviceType) => Enumerable.Empty<object>();
    }

    public class ConfigurationManager
    {
        public TimeSpan DisconnectTimeout { get; set; } = TimeSpan.FromSeconds(30);
        public int DefaultMessageBufferSize { get; set; } = 1000;
    }

    public class ConnectionManager
    {
        /// <summary>
        /// The type argument is ignored, and every connection type gets the one shared Transport
        /// context. SignalR instead builds a context for each PersistentConnection type.
        /// </summary>
        public IPersistentConnectionContext GetConnectionContext<T>() where T : PersistentConnection => Transport.Context;
    }

    public static class GlobalHost
    {
        public static IDependencyResolver DependencyResolver { get; set; } = new DefaultDependencyResolver();
        public static ConfigurationManager Configuration { get; } = new ConfigurationManager();
        public static ConnectionManager ConnectionManager { get; } = new ConnectionManager();
    }

    public abstract class PersistentConnection
    {
        protected IConnection Connection => Transport.Context.Connection;

        protected virtual bool AuthorizeRequest(IRequest request) => true;
        /// <summary>
        /// These defaults return null, while SignalR's return a completed Task. Dispatch's callers
        /// use ?.Wait(), so a null Task from an override is tolerated here.
        /// </summary>
        protected virtual Task OnConnected(IRequest request, string connectionId) => null;
        protected virtual Task OnReconnected(IRequest request, string connectionId) => null;
        protected virtual Task OnReceived(IRequest request, string connectionId, string data) => null;
        protected virtual Task OnDisconnected(IRequest request, string connectionId) => null;

        internal bool Authorize(IRequest in_request) => AuthorizeRequest(in_request);

        internal Task Dispatch(string in_operation, IRequest in_request, string in_connectionId, string in_data)
        {
            switch (in_operation)
            {
                case "connect": return OnConnected(in_request, in_connectionId);
                case "reconnect": return OnReconnected(in_request, in_connectionId);
                case "send": return OnReceived(in_request, in_connectionId, in_data);
                default: return OnDisconnected(in_request, in_connectionId);
            }
        }
    }

    class Request : IRequest
    {
        public IPrincipal User { get; set; }
    }

    /// <summary>
    /// The queues of messages waiting for each connection's next poll.
    /// </summary>
    class Transport : IPersistentConnectionContext, IConnection
    {
        class Client
        {
            public readonly Queue<string> Messages = new Queue<string>();
            public DateTime LastSeen = DateTime.UtcNow;
            public Type ConnectionType;
            public IPrincipal User;
        }

        internal static readonly Transport Context = new Transport();
        static readonly ConcurrentDictionary<string, Client> s_clients = new ConcurrentDictionary<string, Client>();
        static readonly Timer s_disconnectTimer = new Timer(_ => DisconnectIdle(), null, 1000, 1000);

        public IConnection Connection => this;

        public Task Send(string connectionId, object value)
        {
            Client client;
            if (s_clients.TryGetValue(connectionId, out client))
                lock (client)
                {
                    client.Messages.Enqueue(JsonConvert.SerializeObject(value));
                    while (client.Messages.Count > GlobalHost.Configuration.DefaultMessageBufferSize) client.Messages.Dequeue();
                    Monitor.PulseAll(client);
                }
            return Task.FromResult(0);
        }

        static PersistentConnection Create(Type in_type) =>
            (PersistentConnection)(GlobalHost.DependencyResolver.GetService(in_type) ?? Activator.CreateInstance(in_type));

        static void DisconnectIdle()
        {
            foreach (var pair in s_clients.Where(p => DateTime.UtcNow - p.Value.LastSeen > GlobalHost.Configuration.DisconnectTimeout).ToList())
            {
                Client client;
                if (s_clients.TryRemove(pair.Key, out client))
                    Create(client.ConnectionType).Dispatch("abort", new Request { User = client.User }, pair.Key, null)?.Wait();
            }
        }

        internal static void Process(Type in_connectionType, HttpContextBase in_context, string in_operation)
        {
            var connection = Create(in_connectionType);
            var request = new Request { User = in_context.User };
            var response = in_context.Response;
            if (!connection.Authorize(request))
            {
                response.StatusCode = 403;
                return;
            }
            string connectionId = in_context.Request["connectionId"];
            Client client = null;
            if (in_operation == "connect" || in_operation == "reconnect")
            {
                connectionId = connectionId ?? Guid.NewGuid().ToString();
                client = s_clients.GetOrAdd(connectionId, id => new Client { ConnectionType = in_connectionType, User = in_context.User });
            }
            else if (connectionId == null || !s_clients.TryGetValue(connectionId, out client))
            {
                response.StatusCode = 404;
                return;
            }
            client.LastSeen = DateTime.UtcNow;
            response.ContentType = "application/json";
            if (in_operation == "poll")
            {
                var messages = new List<string>();
                lock (client)
                {
                    if (client.Messages.Count == 0) Monitor.Wait(client, 5000);
                    while (client.Messages.Count > 0) messages.Add(client.Messages.Dequeue());
                }
                client.LastSeen = DateTime.UtcNow;
                response.Write("[" + string.Join(",", messages) + "]");
                return;
            }
            if (in_operation == "abort") s_clients.TryRemove(connectionId, out client);
            connection.Dispatch(in_operation, request, connectionId, in_context.Request.Form["data"])?.Wait();
            response.Write(JsonConvert.SerializeObject(new { ConnectionId = connectionId }));
        }
    }

    class ConnectionRouteHandler : IRouteHandler, IHttpHandler
    {
        readonly Type m_connectionType;

        public ConnectionRouteHandler(Type in_connectionType)
        {
            m_connectionType = in_connectionType;
        }

        public IHttpHandler GetHttpHandler(RequestContext requestContext) => this;

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var wrapper = new HttpContextWrapper(context);
            string operation = (string)context.Request.RequestContext.RouteData.Values["operation"];
            if (new[] { "connect", "reconnect", "send", "poll", "abort" }.Contains(operation)) Transport.Process(m_connectionType, wrapper, operation);
            else context.Response.StatusCode = 404;
        }
    }
}

namespace System.Web.Routing
{
    public static class SignalRRouteExtensions
    {
        /// <summary>
        /// Serves the persistent connection T at url ("/pc/x" answers "/pc/x/connect", "/pc/x/poll", …).
        /// </summary>
        public static RouteBase MapConnection<T>(this RouteCollection routes, string name, string url) where T : Microsoft.AspNet.SignalR.PersistentConnection
        {
            var route = new ConnectionRoute(url.TrimStart('~', '/') + "/{*operation}", new Microsoft.AspNet.SignalR.ConnectionRouteHandler(typeof(T)));
            routes.Add(name, route);
            return route;
        }

        /// <summary>
        /// Takes no part in making URLs for controllers and actions.
        /// </summary>
        class ConnectionRoute : Route
        {
            public ConnectionRoute(string url, IRouteHandler routeHandler) : base(url, routeHandler) { }

            public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values) => null;
        }
    }
}
