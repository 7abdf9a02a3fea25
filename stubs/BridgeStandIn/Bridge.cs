// Stand-in for the trading bridge: joins the OZComm router as the web client's peer, answers its REST requests and echoes
// protocol-context messages.
using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using OZWebClient.Comm.MessageProtocol;
using VALNOLIN.Comm;

namespace BridgeStandIn
{
    /// <summary>
    /// Binds ozapp/rest (the web client's REST connection) and ozapp/echo (for browsers). A REST request whose path's
    /// first segment (up to '/' or '?') is "echo" is answered 200 with its method, path and body as JSON, any other path
    /// 404 (the web client's ACL for it is keyed by the whole path without its query); every message on an ozapp/echo
    /// socket is sent back on it.
    /// </summary>
    public class Bridge
    {
        static readonly Address RestAddress = new Address("ozapp", "rest"), EchoAddress = new Address("ozapp", "echo");
        readonly Guid m_restBindingId = Guid.NewGuid();
        readonly HashSet<Guid> m_restSockets = new HashSet<Guid>();
        readonly CommContext m_context = new CommContext();
        readonly Router m_router;
        readonly EndpointImpl m_endpoint;
        readonly RegisteredWaitHandle m_reader;

        public Bridge(string in_networkConfig, string in_routerId)
        {
            m_router = new Router(m_context, in_networkConfig, in_routerId, name => { }, name => { }, (name, state) => { });
            m_endpoint = new EndpointImpl(m_router, "bridge", OnConnectionAvailable, (endpoint, socket) => { }, (endpoint, socket) => { },
                                          (endpoint, socket) => { }, OnData, endpoint => { });
            m_reader = ThreadPool.RegisterWaitForSingleObject(m_endpoint.GetEventHandle(), (state, timedOut) => m_endpoint.ReadMessages(), null, -1, false);
            m_endpoint.Bind(m_restBindingId, RestAddress, new ConnectionFilter(49, 50), null);
            m_endpoint.Bind(Guid.NewGuid(), EchoAddress, new ConnectionFilter(0, ulong.MaxValue), null);
        }

        void OnConnectionAvailable(EndpointImpl in_endpoint, Guid in_bindingId, Guid in_socketId, IDictionary<string, byte[]> in_metadata)
        {
            if (in_bindingId == m_restBindingId) lock (m_restSockets) m_restSockets.Add(in_socketId);
            in_endpoint.EnableSocket(in_socketId);
        }

        void OnData(EndpointImpl in_endpoint, Guid in_socketId, byte[] in_data)
        {
            lock (m_restSockets)
                if (!m_restSockets.Contains(in_socketId))
                {
                    in_endpoint.PostData(in_socketId, in_data);
                    return;
                }
            var request = new MessageDecoder(in_data);
            request.ReadHeader();
            Guid requestId = request.ReadGuid();
            string method = request.ReadString(), path = request.ReadString(), body = request.ReadString();
            bool known = path.Split('?', '/')[0] == "echo";

            var response = new MessageEncoder { DynamicDataStartOffset = 8 + 16 + 4 + 8 }; // header, request id, status, body
            response.WriteHeader(0);
            response.WriteGuid(requestId);
            response.WriteUint(known ? 200u : 404u);
            response.WriteString(known ? JsonConvert.SerializeObject(new { method, path, body }) : JsonConvert.SerializeObject(new { error = "Unknown path '" + path + "'." }));
            in_endpoint.PostData(in_socketId, response.ToArray());
        }
    }
}
