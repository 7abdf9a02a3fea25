/*
 * Defines the JSON shapes exchanged with the web client. Server* classes are serialized outbound,
 * each carrying a type field set to its ServerMessageType so the client can tell them apart. The
 * internal Client* classes are targets for JToken.ToObject when ClientConnection decodes incoming
 * message data. Field names appear in the JSON as written, since Json.NET maps public fields by
 * name unless told otherwise.
 */
using System.Collections.Generic;
using VALNOLIN.Comm;

namespace OZWebClient.Comm
{
    /// <summary>
    /// Text queued for the client before the connection is dropped after a lost message.
    /// </summary>
    public class ServerErrorMessage
    {
        public readonly ServerMessageType type;
        public readonly string error_message;

        public ServerErrorMessage(string in_errorMessage) { error_message = in_errorMessage; }
    }

    /// <summary>
    /// First message queued on every new connection: a snapshot of each remote router's connection
    /// state keyed by router name.
    /// </summary>
    public class ServerSynchronizedMessage
    {
        public readonly ServerMessageType type = ServerMessageType.Synchronized;
        public readonly IDictionary<string, RouterConnectionState> remote_router_state;

        public ServerSynchronizedMessage(IDictionary<string, RouterConnectionState> in_remoteRouterState)
        {
            remote_router_state = in_remoteRouterState;
        }
    }

    /// <summary>
    /// Carries one data string for the socket named by socket_id.
    /// </summary>
    public class ServerDataMessage
    {
        public readonly ServerMessageType type = ServerMessageType.Data;
        public readonly string socket_id;
        public readonly string data;
        public ServerDataMessage(string in_socketId, string in_data)
        {
            socket_id = in_socketId;
            data = in_data;
        }
    }

    /// <summary>
    /// Pairs a client binding id with the socket id now available on it.
    /// </summary>
    public class ServerConnectionAvailableMessage
    {
        public readonly ServerMessageType type = ServerMessageType.ConnectionAvailable;
        public readonly string binding_id;
        public readonly string socket_id;
        public ServerConnectionAvailableMessage(string in_bindingId, string in_socketId)
        {
            binding_id = in_bindingId;
            socket_id = in_socketId;
        }
    }

    public class ServerConnectionUnavailableMessage
    {
        public readonly ServerMessageType type = ServerMessageType.ConnectionUnavailable;
        public readonly string socket_id;
        public ServerConnectionUnavailableMessage(string in_socketId) { socket_id = in_socketId; }
    }

    public class ServerPeerSocketOpenedMessage
    {
        public readonly ServerMessageType type = ServerMessageType.PeerSocketOpened;
        public readonly string socket_id;
        public ServerPeerSocketOpenedMessage(string in_socketId) { socket_id = in_socketId; }
    }

    public class ServerPeerSocketClosedMessage
    {
        public readonly ServerMessageType type = ServerMessageType.PeerSocketClosed;
        public readonly string socket_id;
        public ServerPeerSocketClosedMessage(string in_socketId) { socket_id = in_socketId; }
    }

    public class ServerRemoteRouterConnectionCreated
    {
        public readonly ServerMessageType type = ServerMessageType.RemoteRouterConnectionCreated;
        public readonly string remote_router_name;

        public ServerRemoteRouterConnectionCreated(string in_remoteRouterName) { remote_router_name = in_remoteRouterName; }
    }

    public class ServerRemoteRouterConnectionDestroyed
    {
        public readonly ServerMessageType type = ServerMessageType.RemoteRouterConnectionDestroyed;
        public readonly string remote_router_name;

        public ServerRemoteRouterConnectionDestroyed(string in_remoteRouterName) { remote_router_name = in_remoteRouterName; }
    }

    public class ServerRemoteRouterConnectionStateChanged
    {
        public readonly ServerMessageType type = ServerMessageType.RemoteRouterConnectionStateChanged;
        public readonly string remote_router_name;
        public readonly RouterConnectionState state;

        public ServerRemoteRouterConnectionStateChanged(string in_remoteRouterName, RouterConnectionState in_state)
        {
            remote_router_name = in_remoteRouterName;
            state = in_state;
        }
    }

    /// <summary>
    /// Pairs a message id with a payload typed as object, so any serializable value fits.
    /// </summary>
    public class ServerMessageDebugWrapper
    {
        public uint message_id;
        public object messages;

        public ServerMessageDebugWrapper(uint in_messageId, object in_messages)
        {
            message_id = in_messageId;
            messages = in_messages;
        }
    }

    /// <summary>
    /// One binding as the client sends it; binding_id is the client's own id for it, while address
    /// and connection_filter go straight to the endpoint's Bind.
    /// </summary>
    class ClientBinding
    {
        public string binding_id;
        public Address address;
        public ConnectionFilter connection_filter;
    }

    /// <summary>
    /// Data of the Initialize message; every binding listed is bound when the endpoint is created,
    /// and an empty array binds nothing.
    /// </summary>
    class ClientFullUpdateMessage
    {
        public ClientBinding[] bindings;
    }

    /// <summary>
    /// A Bind message has exactly the fields of a single binding.
    /// </summary>
    class ClientBindMessage: ClientBinding {}

    class ClientUnbindMessage
    {
        public string binding_id;
    }

    class ClientEnableSocketMessage
    {
        public string socket_id;
    }

    class ClientDisableSocketMessage
    {
        public string socket_id;
    }

    /// <summary>
    /// The data string is passed unchanged to the endpoint's PostMessage for socket_id.
    /// </summary>
    class ClientPostMessageMessage
    {
        public string socket_id;
        public string data;
    }

    /// <summary>
    /// Snapshot returned by ClientConnection.DebugInfo; binding_mappings pairs each endpoint
    /// binding Guid with the client's binding id, and enabled_sockets lists the enabled socket
    /// Guids.
    /// </summary>
    public class ClientConnectionDebugInfo
    {
        public string connection_id;

        public BindingMappingDebugInfo[] binding_mappings;
        public class BindingMappingDebugInfo
        {
            public System.Guid endpoint_binding_id;
            public string client_binding_id;
        }

        public System.Guid[] enabled_sockets;
    }
}
