/*
 * Connects one web-client connection to the router through an EndpointImpl, translating between
 * the client's string binding and socket IDs and the endpoint's GUIDs. Client requests are checked
 * against local state and forwarded to the endpoint, and endpoint callbacks are turned into server
 * messages queued on the ClientMessageBatcher. Bindings that fail the authorization check are
 * recorded as filtered and never reach the endpoint. Once the endpoint reports an error, a stored
 * error code makes later requests throw. AsyncReadMessages arms a one-shot thread-pool wait on the
 * endpoint's event handle, and ReadEndpointMessages reads from the endpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using VALNOLIN.Comm;
using OZWebClient.Impl.Auth;

namespace OZWebClient.Comm
{

public class ClientConnectionEndpoint : IDisposable
{
    public ClientConnectionEndpoint(ClientMessageBatcher in_client,
                                    string in_connectionId,
                                    Router in_router,
                                    ClientUserInfo in_clientUserInfo)
    {
        if (in_client == null)
        {
            throw new ArgumentNullException("in_client");
        }

        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        if (in_router == null)
        {
            throw new ArgumentNullException("in_router");
        }

        if (in_clientUserInfo == null)
        {
            throw new ArgumentNullException("in_clientUserInfo");
        }

        m_connectionId = in_connectionId;
        m_client = in_client;
        m_clientUserInfo = in_clientUserInfo;

        // The endpoint is created with this object's six handlers, which convert its events into
        // messages sent through m_client.
        m_endpoint = new EndpointImpl(in_router,
                                      m_connectionId,
                                      OnConnectionAvailable,
                                      OnConnectionUnavailable,
                                      OnPeerSocketOpened,
                                      OnPeerSocketClosed,
                                      OnData,
                                      OnError);
    }

    public void Bind(string in_bindingId,
                     Address in_address,
                     ConnectionFilter in_connectionFilter,
                     IDictionary<string, byte[]> in_bindingMetadata)
    {
        // Each client request checks m_errorCode first. Only OnError sets it and nothing clears
        // it, so after an endpoint error this connection rejects these requests with that code.
        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }

        Trace.WriteLine("Connection '" + m_connectionId + "' bind '" + in_bindingId + "'.");

        // Duplicate client binding IDs are rejected before a GUID is created, which keeps the two
        // binding maps one-to-one.
        if (m_clientToEndpointBindingMap.ContainsKey(in_bindingId))
        {
            throw new ClientStateException(m_connectionId,
                                         Impl.ErrorCodes.DuplicateBindingClientError,
                                         "Duplicate binding '" + in_bindingId + "'.");
        }

        // The endpoint only ever sees this fresh GUID, never the client's ID; the reverse map lets
        // callbacks translate it back.
        var endpointBindingId = Guid.NewGuid();

        m_clientToEndpointBindingMap.Add(in_bindingId, endpointBindingId);

        // If a later step throws, the nested try blocks undo the map entries in reverse order, so
        // a failed Bind leaves neither map changed and the same ID can be bound again.
        try
        {
            m_endpointToClientBindingMap.Add(endpointBindingId, in_bindingId);

            try
            {
                // Check authorization
                if (CommAuthorizationConfig.IsAuthorized(in_address, in_connectionFilter))
                {
                    // Only authorized bindings reach the endpoint. An unauthorized one keeps its
                    // entries in both maps, so duplicate checks and Unbind treat it like any
                    // other, but the endpoint never sees its GUID.
                    m_endpoint.Bind(endpointBindingId,
                                    in_address,
                                    in_connectionFilter,
                                    in_bindingMetadata);
                }
                else
                {
                    // Track the filtered binding
                    m_filteredBindings.Add(in_bindingId);
                }
            }
            catch (Exception)
            {
                m_endpointToClientBindingMap.Remove(endpointBindingId);
                throw;
            }
        }
        catch (Exception)
        {
            m_clientToEndpointBindingMap.Remove(in_bindingId);
            throw;
        }
    }

    public void Unbind(string in_bindingId)
    {
        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }

        Trace.WriteLine("Connection '" + m_connectionId + "' unbind '" + in_bindingId + "'.");

        Guid endpointBindingId;

        if (!m_clientToEndpointBindingMap.TryGetValue(in_bindingId,
                                                      out endpointBindingId))
        {
            throw new ClientStateException(m_connectionId,
                                       Impl.ErrorCodes.UnknownBindingClientError,
                                       "Unknown binding ID '" + in_bindingId + "'.");
        }

        // Both map entries are removed before the endpoint call, so the client ID is free for
        // reuse even if m_endpoint.Unbind throws.
        m_clientToEndpointBindingMap.Remove(in_bindingId);
        m_endpointToClientBindingMap.Remove(endpointBindingId);

        if (!m_filteredBindings.Remove(in_bindingId))
        {
            // If we found a binding id and removed it from the filtered bindings
            // list above, then it mean this is a filtered (unauthorized) binding.
            // Else, unbind the authorized binding from the endpoint.
            m_endpoint.Unbind(endpointBindingId);
        }
    }

    public void EnableSocket(string in_socketId)
    {
        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }

        Trace.WriteLine("Connection '" + m_connectionId + "' enable socket '" + in_socketId + "'.");

        // new Guid(string) throws FormatException for text that is not a GUID, before any state
        // changes.
        var socketId = new Guid(in_socketId);

        // HashSet.Add returns false for a socket that is already enabled. Unlike in DisableSocket,
        // this case is reported as an error rather than ignored.
        if (!m_enabledSockets.Add(socketId))
        {
            throw new ClientStateException(m_connectionId,
                                         Impl.ErrorCodes.SocketAlreadyEnabledClientError,
                                         "Socket '" + in_socketId + "' is already enabled.");
        }

        m_endpoint.EnableSocket(new Guid(in_socketId));
    }
    
    public void DisableSocket(string in_socketId)
    {
        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }

        Trace.WriteLine("Connection '" + m_connectionId + "' disable socket '" + in_socketId + "'.");

        var socketId = new Guid(in_socketId);

        if (!m_enabledSockets.Remove(socketId))
        {
            // Silently ignore disabling a socket that isn't enabled
            return;
        }

        m_endpoint.DisableSocket(new Guid(in_socketId));
    }

    public void PostMessage(string in_socketId,
                            string in_data)
    {
        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }

        var socketId = new Guid(in_socketId);

        // Data may only be posted to sockets this connection has enabled.
        if (!m_enabledSockets.Contains(socketId))
        {
            throw new ClientStateException(m_connectionId,
                                         Impl.ErrorCodes.SocketNotEnabledClientError,
                                         "Socket '" + in_socketId + "' is not enabled.");
        }

        // The client sends payloads as Base64 text; Convert.FromBase64String throws
        // FormatException on malformed input, after the checks above have passed.
        m_endpoint.PostData(new Guid(in_socketId),
                            Convert.FromBase64String(in_data));
    }

    public void ReadEndpointMessages()
    {
        // The error check follows the read, so an error code set by OnError by the time reading
        // returns reaches the caller as a ClientStateException.
        m_endpoint.ReadMessages();

        if (m_errorCode != null)
        {
            throw new ClientStateException(m_connectionId,
                                           m_errorCode,
                                           "Endpoint reader error.");
        }
    }

    private void OnConnectionAvailable(EndpointImpl in_endpoint,
                                       Guid in_bindingId,
                                       Guid in_socketId,
                                       IDictionary<string, byte[]> in_bindingMetadata)
    {
        string clientBindingId;

        // Only bindings still in the reverse map are reported, so an event for a GUID that was
        // already unbound is dropped as well.
        if (!m_endpointToClientBindingMap.TryGetValue(in_bindingId,
                                                      out clientBindingId))
        {
            //
            // Ignore the connection available.
            //

            Trace.WriteLine("Connection '" + m_connectionId + "' received connection available for unknown binding '" + in_bindingId.ToString() + "', ignoring.");
            
            return;
        }

        // The socket GUID's string form is what EnableSocket, DisableSocket and PostMessage later
        // parse back into a Guid.
        var message = new ServerConnectionAvailableMessage(clientBindingId, in_socketId.ToString());

        m_client.SendMessage(message);
    }

    private void OnConnectionUnavailable(EndpointImpl in_endpoint,
                                         Guid in_socketId)
    {
        var message = new ServerConnectionUnavailableMessage(in_socketId.ToString());

        m_client.SendMessage(message);
    }

    private void OnPeerSocketOpened(EndpointImpl in_endpoint,
                                    Guid in_socketId)
    {
        var message = new ServerPeerSocketOpenedMessage(in_socketId.ToString());

        m_client.SendMessage(message);
    }

    private void OnPeerSocketClosed(EndpointImpl in_endpoint,
                                    Guid in_socketId)
    {
        var message = new ServerPeerSocketClosedMessage(in_socketId.ToString());

        m_client.SendMessage(message);
    }

    private void OnData(EndpointImpl in_endpoint,
                        Guid in_socketId,
                        byte[] in_data)
    {
        // Endpoint bytes go to the client as Base64 text, mirroring the decoding in PostMessage.
        var message = new ServerDataMessage(in_socketId.ToString(), Convert.ToBase64String(in_data));

        m_client.SendMessage(message);
    }

    private void OnError(EndpointImpl in_endpoint)
    {
        // The code is stored before the message is sent, and nothing resets it, which leaves this
        // connection permanently in the error state.
        m_errorCode = Impl.ErrorCodes.EndpointInternalClientError;

        // Unregistering cancels any pending wait so the read handler is not invoked again after
        // the error.
        if (m_registeredWaitHandle != null)
        {
            m_registeredWaitHandle.Unregister(null);
            m_registeredWaitHandle = null;
        }

        var message = new ServerErrorMessage(m_errorCode.ToGenericString());

        m_client.SendMessage(message);
    }

    public void AsyncReadMessages(Action in_endpointMessagesHandler)
    {
        // Any earlier registration is cancelled first, so at most one wait on the endpoint's event
        // handle is active.
        if (m_registeredWaitHandle != null)
        {
            m_registeredWaitHandle.Unregister(null);
            m_registeredWaitHandle = null;
        }

        // A -1 timeout means the wait never expires, and executeOnlyOnce set to true means the
        // handler runs once on a thread-pool thread. To keep receiving, AsyncReadMessages must be
        // called again.
        m_registeredWaitHandle = ThreadPool.RegisterWaitForSingleObject(
            m_endpoint.GetEventHandle(),
            delegate(object state, bool timedOut)
            {
                in_endpointMessagesHandler();
            },
            null,       // state
            -1,         // timeout
            true);      // executeOnlyOnce
    }

    public ClientConnectionDebugInfo DebugInfo
    {
        get
        {
            // Builds a snapshot of the binding map and enabled sockets as arrays, so the result
            // does not change with later Bind or EnableSocket calls.
            return new ClientConnectionDebugInfo()
            {
                connection_id = m_connectionId,
                binding_mappings =
                    m_endpointToClientBindingMap
                        .Select(pair =>
                            new ClientConnectionDebugInfo.BindingMappingDebugInfo
                            {
                                endpoint_binding_id = pair.Key,
                                client_binding_id = pair.Value
                            })
                        .ToArray(),
                enabled_sockets = m_enabledSockets.ToArray()
            };
        }
    }

    public void Dispose()
    {
        // The wait is unregistered before the endpoint is disposed, so no registration remains on
        // the event handle of a disposed endpoint.
        if (m_registeredWaitHandle != null)
        {
            m_registeredWaitHandle.Unregister(null);
            m_registeredWaitHandle = null;
        }

        if (m_endpoint != null)
        {
            m_endpoint.Dispose();
            m_endpoint = null;
        }
    }

    private ClientMessageBatcher m_client;
    private string m_connectionId;
    private ClientUserInfo m_clientUserInfo;
    private EndpointImpl m_endpoint;
    private Impl.ErrorCodes.ErrorCodeInfo m_errorCode = null;
    private RegisteredWaitHandle m_registeredWaitHandle = null;

    /// <summary>
    /// Maps client binding ID to endpoint GUID; m_endpointToClientBindingMap holds the same pairs
    /// reversed, and Bind and Unbind change both together.
    /// </summary>
    private Dictionary<string, Guid> m_clientToEndpointBindingMap = new Dictionary<string, Guid>();
    private Dictionary<Guid, string> m_endpointToClientBindingMap = new Dictionary<Guid, string>();
    /// <summary>
    /// Client binding IDs that failed authorization and therefore were never bound on the endpoint.
    /// </summary>
    private HashSet<string> m_filteredBindings = new HashSet<string>();
    /// <summary>
    /// Sockets enabled by the client; PostMessage requires membership and EnableSocket rejects
    /// duplicates.
    /// </summary>
    private HashSet<Guid> m_enabledSockets = new HashSet<Guid>();
}

} // namespace OZWebClient.Comm
