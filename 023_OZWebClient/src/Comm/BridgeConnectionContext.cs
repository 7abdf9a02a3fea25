/*
 * Sets up one router-based communication stack for the web client and passes web-client connection
 * events and remote-router events on to per-client ClientConnection objects. The constructor loads
 * the connection settings and creates the CommContext. It then builds the Router from the network
 * configuration file with three router callbacks, and binds a RESTConnection to a
 * WebServerEndpoint on that router. Client events are looked up by connection ID in a
 * ConnectionTracker. The router callbacks keep a map of remote router names to their state and
 * pass each change to every tracked connection.
 */
using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using VALNOLIN.Comm;
using OZWebClient.Impl;

namespace OZWebClient.Comm
{

public class BridgeConnectionContext : IDisposable, IBridgeCommService
{
    public CommContext CommContext { get; private set; }
    public Router Router { get; private set; }
    public RESTConnection RESTConnection { get; private set; }

    public BridgeConnectionContext(string in_networkConfigFilename,
                                   string in_routerId)
    {
        m_settings = Impl.Settings.LoadWebClientSettings().ClientServerSharedSettings.CommClientConnectionSettings;
        m_connectionTracker = new ConnectionTracker();

        CommContext = new CommContext();

        // If reading the file or constructing the Router throws, the CommContext already created
        // is disposed before the exception is rethrown, so the caller never receives a half-built
        // instance holding it.
        try
        {
            var networkConfig = File.ReadAllText(in_networkConfigFilename);

            Router = new Router(CommContext,
                                networkConfig,
                                in_routerId,
                                OnRouterConnectionCreated,
                                OnRouterConnectionDestroyed,
                                OnRouterConnectionStateChanged);
        }
        catch (Exception)
        {
            CommContext.Dispose();
            throw;
        }

        m_webServerEndpoint = new WebServerEndpoint(Router);

        RESTConnection = new RESTConnection();

        m_webServerEndpoint.Bind(new VALNOLIN.Comm.Address("ozapp", "rest"), RESTConnection);
    }

    public Task OnWebClientConnected(string in_connectionId,
                                     ClientUserInfo in_clientUserInfo)
    {
        if (in_connectionId == null)
        {
            throw new ArgumentNullException("in_connectionId");
        }

        Trace.WriteLine("Creating new connection '" + in_connectionId + "'.");

        // This method does not store the new connection; it is given the tracker, and every later
        // event for this ID is found through m_connectionTracker.GetConnection. The same
        // remote-router state dictionary instance is passed to each connection.
        new ClientConnection(m_connectionTracker,
                             in_connectionId,
                             Router,
                             m_remoteRouterConnectionState,
                             m_settings,
                             in_clientUserInfo);

        return null;
    }

    public Task OnWebClientReconnected(string in_connectionId)
    {
        // A reconnect with an ID the tracker does not hold is an error; a known ID needs no
        // further work here.
        if (m_connectionTracker.GetConnection(in_connectionId) == null)
        {
            throw new ClientStateException(in_connectionId,
                                           Impl.ErrorCodes.UnknownReconnecingConnectionIdClientError,
                                           "Unknown connection ID.");
        }

        return null;
    }

    public Task OnWebClientDisconnected(string in_connectionId)
    {
        var connection = m_connectionTracker.GetConnection(in_connectionId);

        // Unlike receive and reconnect, a disconnect for an unknown ID is only traced, not thrown,
        // so repeated or late disconnects do not raise.
        if (connection == null)
        {
            Trace.WriteLine("Unknown client connection '" + in_connectionId + "' disconnected.");
            return null;
        }

        connection.OnDisconnected();

        return null;
    }

    public Task OnReceivedFromWebClient(string in_connectionId, string in_data)
    {
        ClientConnection connection = m_connectionTracker.GetConnection(in_connectionId);

        if (connection == null)
        {
            throw new ClientStateException(in_connectionId,
                                           Impl.ErrorCodes.UnknownConnectionIdClientError,
                                           "Unknown connection ID.");
        }

        connection.OnReceivedFromWebClient(in_data);

        return null;
    }

    private void OnRouterConnectionCreated(string in_remoteRouterName)
    {
        // A newly created router connection starts as Down until OnRouterConnectionStateChanged
        // reports otherwise; an existing entry under the same name is overwritten.
        m_remoteRouterConnectionState[in_remoteRouterName] = VALNOLIN.Comm.RouterConnectionState.Down;

        // Dispose sets m_connectionTracker to null first, so router callbacks arriving during
        // shutdown still update the state map but reach no client connection.
        if (m_connectionTracker != null)
        {
            m_connectionTracker.IterateConnections(
                delegate (ClientConnection connection)
                {
                    connection.OnRouterConnectionCreated(in_remoteRouterName);
                });
        }
    }

    private void OnRouterConnectionDestroyed(string in_remoteRouterName)
    {
        m_remoteRouterConnectionState.Remove(in_remoteRouterName);

        if (m_connectionTracker != null)
        {
            m_connectionTracker.IterateConnections(
                delegate (ClientConnection connection)
                {
                    connection.OnRouterConnectionDestroyed(in_remoteRouterName);
                });
        }
    }

    private void OnRouterConnectionStateChanged(string in_remoteRouterName,
                                                VALNOLIN.Comm.RouterConnectionState in_state)
    {
        m_remoteRouterConnectionState[in_remoteRouterName] = in_state;

        if (m_connectionTracker != null)
        {
            m_connectionTracker.IterateConnections(
                delegate(ClientConnection connection)
                {
                    connection.OnRouterConnectionStateChanged(in_remoteRouterName, in_state);
                });
        }
    }

    public void Dispose()
    {
        // Client connections and the REST binding are released before the router; then the router
        // and CommContext are both shut down before either is disposed.
        if (m_connectionTracker != null)
        {
            m_connectionTracker.Dispose();
            m_connectionTracker = null;
        }

        if (RESTConnection != null)
        {
            RESTConnection.Dispose();
            RESTConnection = null;
        }

        if (m_webServerEndpoint != null)
        {
            m_webServerEndpoint.Dispose();
            m_webServerEndpoint = null;
        }

        if (Router != null)
        {
            Router.Shutdown();
        }

        if (CommContext != null)
        {
            CommContext.Shutdown();
        }

        if (Router != null)
        {
            Router.Dispose();
            Router = null;
        }

        if (CommContext != null)
        {
            CommContext.Dispose();
            CommContext = null;
        }
    }

    public ClientConnectionDebugInfo[] DebugInfo
    {
        get
        {
            return m_connectionTracker.DebugInfo;
        }
    }

    private ClientConnectionSettings m_settings;
    private ConnectionTracker m_connectionTracker;
    private WebServerEndpoint m_webServerEndpoint;
    /// <summary>
    /// Last known state of each remote router by name: added as Down on creation, overwritten on
    /// state change, removed on destruction.
    /// </summary>
    private Dictionary<string, VALNOLIN.Comm.RouterConnectionState> m_remoteRouterConnectionState
        = new Dictionary<string, VALNOLIN.Comm.RouterConnectionState>();
}

} // namespace OZWebClient.Comm
