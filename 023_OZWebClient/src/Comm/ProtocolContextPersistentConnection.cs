/*
 * A SignalR persistent connection that passes the lifecycle events and raw messages of
 * authenticated web clients to one shared bridge context. Each hook writes a Trace line and then
 * delegates to the bridge. If a hook throws, the error is logged and a ServerErrorMessage carrying
 * the generic internal-server-error text is sent to that connection. On connect, a ClientUserInfo
 * is built from the request identity, whose name is parsed as a user Guid. That Guid resolves to
 * one of three cases: the localhost unauthenticated user, a superuser with a fixed profile, or a
 * stored user with their groups.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using System.Linq;

using OZCredentials;

using OZWebClient.Impl;

namespace OZWebClient.Comm
{
    public sealed class ProtocolContextPersistentConnection : PersistentConnection
    {
        /// <summary>
        /// The bridge is resolved from OZInjection on first use rather than during type
        /// initialization. Lazy's default mode is thread-safe, so every connection shares a single
        /// instance.
        /// </summary>
        private static readonly Lazy<BridgeConnectionContext> m_bridgeConnection = new Lazy<BridgeConnectionContext>(() => OZInjection.Get<BridgeConnectionContext>());
        public static BridgeConnectionContext BridgeConnection { get { return m_bridgeConnection.Value; } }


        //==============================
        //  Static Initialization

        static ProtocolContextPersistentConnection()
        {
            // redirect SignalR console messages from the bridge to the Trace log
            VALNOLIN.Comm.InterfaceSettings.SetLogHandler((category, severity, message) => { Trace.WriteLine(message); });
        }


        //==============================
        //  PersistentHub Support 
        
        protected override bool AuthorizeRequest(IRequest request)
        {
            // note that request.User.Identity.Name returns the CookieAuthentication name set in the OZWebClient ticket
            return request.User.Identity.IsAuthenticated;
        }


        //==============================
        //  Persistent Connection  Hooks

        protected override Task OnConnected(IRequest in_request, string in_connectionId)
        {
            // The whole connect path is wrapped in the try, including CreateClientUserInfo. A Name
            // that is not a Guid, or a failed credentials lookup, therefore ends in the catch and
            // produces an error message to the client.
            Trace.WriteLine("ProtocolContextPersistentConnection.OnConnected: { connection_id: \"" + in_connectionId + "\" }");
            try
            {
                return BridgeConnection.OnWebClientConnected(in_connectionId, CreateClientUserInfo(in_request));
            }
            catch (Exception e)
            {
                Trace.TraceError("ConnectionContext.ResetConnection Error:\n" + e.ToString());
                Connection.Send(in_connectionId, new ServerErrorMessage(ErrorCodes.InternalServerError.ToGenericString()));
                return null;
            }
        }

        protected override Task OnReconnected(IRequest in_request, string in_connectionId)
        {
            Trace.WriteLine("ProtocolContextPersistentConnection.OnReconnected: { connection_id: \"" + in_connectionId + "\" }");
            try
            {
                // A reconnect passes only the connection id, so the bridge must already know this
                // connection's user from the earlier OnConnected call.
                return BridgeConnection.OnWebClientReconnected(in_connectionId);
            }
            catch (Exception e)
            {
                Trace.TraceError("ConnectionContext.OnDisconnected Error:\n" + e.ToString());
                Connection.Send(in_connectionId, new ServerErrorMessage(ErrorCodes.InternalServerError.ToGenericString()));
                return null;
            }
        }

        protected override Task OnReceived(IRequest in_request, string in_connectionId, string in_data)
        {
            // The full message payload is written to the trace log.
            Trace.WriteLine("ProtocolContextPersistentConnection.OnReceived: { connection_id: \"" + in_connectionId + "\", data: \"" + in_data + "\" }");
            try
            {
                // The data string is forwarded unchanged; decoding it is left to the bridge.
                return BridgeConnection.OnReceivedFromWebClient(in_connectionId, in_data);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError("ConnectionContext.OnReceived Error:\n" + e.ToString());
                Connection.Send(in_connectionId, new ServerErrorMessage(ErrorCodes.InternalServerError.ToGenericString()));
                return null;
            }
        }

        protected override Task OnDisconnected(IRequest in_request, string in_connectionId)
        {
            Trace.WriteLine("ProtocolContextPersistentConnection.OnDisconnected: { connection_id: \"" + in_connectionId + "\" }");
            try
            {
                return BridgeConnection.OnWebClientDisconnected(in_connectionId);
            }
            catch (Exception e)
            {
                Trace.TraceError("ConnectionContext.OnDisconnected Error:\n" + e.ToString());
                Connection.Send(in_connectionId, new ServerErrorMessage(ErrorCodes.InternalServerError.ToGenericString()));
                return null;
            }
        }

        //==============================
        //  Private

        private static ClientUserInfo CreateClientUserInfo(IRequest in_request)
        {
            // note that request.User.Identity.Name returns the CookieAuthentication name set in the OZWebClient ticket
            var userGuid = new Guid(in_request.User.Identity.Name);

            // check for special case of localhost unauthenticated user
            if (userGuid == AuthenticationUtil.UnauthenticatedLocalhostUserGuid)
            {
                // The localhost unauthenticated user gets a fixed name, an empty email and no
                // groups, and is never looked up in the credentials store.
                return new ClientUserInfo(userGuid, "LocalhostUser", "Localhost User", "", new ClientUserInfo.ClientUserGroupInfo[0]);
            }

            // The credentials interface is resolved on each call, after the localhost check, so
            // the localhost case never touches it.
            var credentialsInterface = OZInjection.Get<OZCredentialsInterface>();
            // check for special case of superuser
            if (credentialsInterface.IsSuperUser(userGuid))
            {
                // A superuser gets a fixed profile with one group. If GetGroup returns null, that
                // group falls back to an empty Guid and the name "WebAdmin".
                var group = credentialsInterface.GetGroup("WebAdmin");
                return new ClientUserInfo(userGuid, "DevSuperUser", "Dev Super User", "devsuperuser@vendor.example",
                                          new[] { new ClientUserInfo.ClientUserGroupInfo(ReferenceEquals(group, null)? new Guid() : group.group_id, ReferenceEquals(group, null)? "WebAdmin" : group.group_name) });                                         
            }
            else
            {
                // Item1 holds the user record and Item2 holds that user's groups. Each group is
                // copied into a ClientUserGroupInfo array.
                var result = credentialsInterface.GetUserWithGroups(userGuid);
                // The id is taken from the stored record, not from the parsed userGuid.
                var id = result.Item1.user_id;
                var username = result.Item1.user_name;
                var fullname = result.Item1.full_name;
                var email = result.Item1.email;
                var groups = result.Item2.Select(g => new ClientUserInfo.ClientUserGroupInfo(g.group_id, g.group_name)).ToArray();
                return new ClientUserInfo(id, username, fullname, email, groups);
            }
        }
    }
}
