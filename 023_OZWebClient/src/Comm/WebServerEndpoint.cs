/*
 * Wraps an EndpointImpl on a router and routes its callbacks to Connection objects bound to
 * addresses. Two maps tie binding ids (set by Bind) and socket ids (set when a connection becomes
 * available) to their Connection. A thread-pool wait on the endpoint's event handle calls
 * ReadMessages, which raises the callbacks. Those callbacks, Bind, Unbind and Dispose all
 * serialize on m_lock. A Connection counts as connected while it holds a non-empty socket id.
 * Dispose stops the reader first, then unbinds everything.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using VALNOLIN.Comm;

using OZWebClient.Comm.MessageProtocol;

namespace OZWebClient.Comm
{
    public class WebServerEndpoint : IDisposable
    {
        private static readonly ConnectionFilter ClientConnectionFilter = new ConnectionFilter(49, 50); // accept REST connection

        /// <summary>
        /// A fresh "server_" name for each instance; it is passed to the endpoint and prefixed to
        /// every EndpointException message.
        /// </summary>
        private string m_connectionId;
        private EndpointImpl m_endpoint;
        private RegisteredWaitHandle m_readMessagesEventHandle;

        private MessageEncoderPool m_encoderPool = new MessageEncoderPool();
        private Dictionary<Guid, Connection> m_bindingIdToConnection = new Dictionary<Guid, Connection>();
        private Dictionary<Guid, Connection> m_socketIdToConnection = new Dictionary<Guid, Connection>();
        private object m_lock = new object();

        //==============================
        //  Public Interface

        public WebServerEndpoint(Router in_router)
        {
            // The cast to object makes this a plain reference check that ignores any == overload
            // on Router.
            if ((object) in_router == null)
            {
                throw new ArgumentNullException("in_router");
            }

            m_connectionId = "server_" + Guid.NewGuid().ToString();
            m_endpoint = new EndpointImpl(
                in_router,
                m_connectionId,
                OnConnectionAvailable,
                OnConnectionUnavailable,
                OnPeerSocketOpened,
                OnPeerSocketClosed,
                OnData,
                OnError);

            // A timeout of -1 never expires and executeOnlyOnce is false, so ReadMessages runs
            // each time the handle is signaled, for the endpoint's whole lifetime.
            m_readMessagesEventHandle = ThreadPool.RegisterWaitForSingleObject(
                waitObject: m_endpoint.GetEventHandle(),
                callBack: (state, timedOut) =>
                {
                    m_endpoint.ReadMessages();
                },
                state: null,
                millisecondsTimeOutInterval: -1,
                executeOnlyOnce: false);
        }

        public void Bind(Address in_address, Connection in_connection)
        {
            Guid bindingId;
            lock (m_lock)
            {
                // A connection may be bound to only one server at a time and must be unbound
                // before it is bound again.
                System.Diagnostics.Trace.Assert(in_connection.Server == null);

                bindingId = Guid.NewGuid();
                // The endpoint binding and the map entry are both made under m_lock.
                // OnConnectionAvailable takes the same lock, so it cannot see this binding id
                // before it is in the map.
                m_endpoint.Bind(bindingId, in_address, ClientConnectionFilter, null);
                m_bindingIdToConnection[bindingId] = in_connection;

                in_connection.Bind(this, bindingId);
            }
        }

        public void Unbind(Connection in_connection)
        {
            lock (m_lock)
            {
                System.Diagnostics.Trace.Assert(in_connection.Server == this);
                // A connected connection is first disabled and disconnected, and only then
                // unbound, so it never holds a socket id without a binding.
                if (in_connection.IsConnected)
                {
                    m_endpoint.DisableSocket(in_connection.SocketId);
                    m_socketIdToConnection.Remove(in_connection.SocketId);
                    in_connection.OnDisconnect();
                }

                m_endpoint.Unbind(in_connection.BindingId);
                m_bindingIdToConnection.Remove(in_connection.BindingId);
                // false stops Connection.Unbind from calling back into this method.
                in_connection.Unbind(false);
            }
        }


        //==============================
        //  EndpointImpl Callbacks

        private void OnConnectionAvailable(EndpointImpl in_endpoint, Guid in_bindingId, Guid in_socketId, IDictionary<string, byte[]> in_bindingMetadata)
        {
            lock (m_lock)
            {
                Connection connection;
                if (!m_bindingIdToConnection.ContainsKey(in_bindingId))
                {
                    // This throws from inside the ReadMessages callback for an unknown binding.
                    throw new EndpointException(this, "Binding id " + in_bindingId + " not found for OnConnectionAvailable call.");
                }
                connection = m_bindingIdToConnection[in_bindingId];

                // The socket is enabled and mapped before OnConnect, because
                // RESTConnection.OnConnect posts its pending data on it right away.
                m_endpoint.EnableSocket(in_socketId);

                m_socketIdToConnection[in_socketId] = connection;
                connection.OnConnect(in_socketId);
            }
        }

        private void OnConnectionUnavailable(EndpointImpl in_endpoint, Guid in_socketId)
        {
            lock (m_lock)
            {
                // An unknown socket is ignored here, for example one already removed by Unbind,
                // whereas OnData throws in the same case.
                if (!m_socketIdToConnection.ContainsKey(in_socketId))
                {
                    return;
                }
                m_socketIdToConnection[in_socketId].OnDisconnect();
                m_socketIdToConnection.Remove(in_socketId);
            }
        }

        private void OnPeerSocketOpened(EndpointImpl in_endpoint, Guid in_socketId)
        {
            // do nothing
        }

        private void OnPeerSocketClosed(EndpointImpl in_endpoint, Guid in_socketId)
        {
            // do nothing
        }

        private void OnData(EndpointImpl in_endpoint, Guid in_socketId, byte[] in_data)
        {
            lock (m_lock)
            {
                if (!m_socketIdToConnection.ContainsKey(in_socketId))
                {
                    throw new EndpointException(this, "Socket id " + in_socketId + " not found for OnData call.");
                }
                // The connection's OnData runs while m_lock is held. RESTConnection then takes its
                // own lock inside, giving a fixed order of server lock first, connection lock
                // second.
                m_socketIdToConnection[in_socketId].OnData(in_data);
            }
        }

        private void OnError(EndpointImpl in_endpoint)
        {
        }


        //==============================
        //  Cleanup

        public void Dispose()
        {
            // Unregister signals the event once any running callback has finished, so no
            // ReadMessages call overlaps the teardown below.
            using (var ev = new ManualResetEvent(false))
            {
                m_readMessagesEventHandle.Unregister(ev);
                ev.WaitOne();
            }

            lock (m_lock)
            {
                // The list is copied first because Unbind(true) goes through Unbind(Connection),
                // which removes entries from m_bindingIdToConnection.
                foreach (var conn in new List<Connection>(m_bindingIdToConnection.Values))
                {
                    conn.Unbind(true);
                }
                // Both maps are expected to be empty here, since each Unbind removes the binding
                // and disconnects any mapped socket.
                System.Diagnostics.Trace.Assert(m_bindingIdToConnection.Count == 0);
                System.Diagnostics.Trace.Assert(m_socketIdToConnection.Count == 0);

                m_endpoint.Dispose();
                m_encoderPool.Dispose();
            }
        }

        /// <summary>
        /// Base for one logical link. It records which server and binding it belongs to and which
        /// socket is live. Subclasses receive data through OnData and send through PostData.
        /// </summary>
        public abstract class Connection : IDisposable
        {
            private WebServerEndpoint m_server;
            private Guid m_bindingId;
            /// <summary>
            /// Guid.Empty means no socket; IsConnected depends on this.
            /// </summary>
            private Guid m_socketId = Guid.Empty;

            //==============================
            //  Public API

            public bool IsConnected { get { return (m_socketId != Guid.Empty); } }

            public void PostData(byte[] in_data)
            {
                if (!IsConnected)
                {
                    // OnError throws, so the post below is never reached while disconnected.
                    OnError("Attempting Connection.PostData when disconnected.");
                }
                m_server.m_endpoint.PostData(m_socketId, in_data);
            }

            public abstract void OnData(byte[] in_data);

            /// <summary>
            /// If still bound, the connection unbinds through its server, which also disconnects
            /// it.
            /// </summary>
            public virtual void Dispose()
            {
                if (m_server != null)
                {
                    Unbind();
                }
            }

            //==============================
            //  WebServerEndpoint Interface

            internal void Bind(WebServerEndpoint in_endpoint, Guid in_bindingId)
            {
                m_server = in_endpoint;
                m_bindingId = in_bindingId;
            }

            /// <summary>
            /// Calls from the connection side pass true so the server cleans its maps. The server
            /// passes false because it has already done so.
            /// </summary>
            internal void Unbind(bool in_notifyServer = true)
            {
                System.Diagnostics.Trace.Assert(m_server != null);
                if (in_notifyServer)
                {
                    m_server.Unbind(this);
                }
                // Only the binding is cleared here; the socket id is cleared by OnDisconnect,
                // which the server calls during Unbind.
                m_bindingId = Guid.Empty;
                m_server = null;
            }

            internal virtual void OnConnect(Guid in_socketId)
            {
                m_socketId = in_socketId;
            }

            internal virtual void OnDisconnect()
            {
                m_socketId = Guid.Empty;
            }

            internal WebServerEndpoint Server { get { return m_server; } }
            internal Guid SocketId { get { return m_socketId; } }
            internal Guid BindingId { get { return m_bindingId; } }

            protected void OnError(string in_error)
            {
                throw new EndpointException(m_server, in_error);
            }

            protected MessageEncoder AcquireMessageEncoder()
            {
                // The encoder pools belong to the server, so these helpers work only while the
                // connection is bound.
                return m_server.m_encoderPool.Acquire();
            }

            protected void ReleaseMessageEncoder(MessageEncoder in_encoder)
            {
                m_server.m_encoderPool.Release(in_encoder);
            }
        }

        public class EndpointException : Exception
        {
            public EndpointException(WebServerEndpoint in_endpoint, string in_message)
                : base("WebServerEndpoint " + in_endpoint.m_connectionId + ": " + in_message) { }
        }
    }

}
