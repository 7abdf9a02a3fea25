using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OZAccessControl;
using OZAccessControlDatabase;
using OZPostgresUtil;
using Xunit;

namespace OZWebClient.Tests
{
    /// <summary>
    /// A set-up site whose NetworkConfig.xml names the bridge stand-in; REST model "echo" and address ozapp/echo are
    /// for WebUser only.
    /// </summary>
    public class BridgeSite : InitialisedSite
    {
        public BridgeSite() : base(19410)
        {
            // Read when the site first reaches the bridge, so it may be written after the start.
            string bridge = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "OZWebClient.Tests"), Path.Combine("stubs", "BridgeStandIn")), "BridgeStandIn.dll");
            File.WriteAllText(Path.Combine(WorkingDirectory, "NetworkConfig.xml"),
                "<NetworkConfig><Router id=\"WebClient\" /><Router id=\"Bridge\" assembly=\"" + bridge + "\" type=\"BridgeStandIn.Bridge\" /></NetworkConfig>\n");
            var acls = new OZAccessControlDatabaseInterface(new DatabaseInstance(ConnectionString + ";Initial Schema=oz_web_client"));
            var webUsers = new AccessControlList(new[] { new AccessControlEntry { SecurityIdentifier = Credentials.GetGroup("WebUser").group_id, AccessType = AccessType.Allow, AccessMask = AccessMask.Read } });
            acls.SetAcl("REST:echo", webUsers);
            acls.SetAcl("Comm:ozapp/echo", webUsers);
        }
    }

    /// <summary>
    /// A set-up site with no bridge in its NetworkConfig.xml.
    /// </summary>
    public class BridgelessSite : InitialisedSite
    {
        public BridgelessSite() : base(19420) { }
    }

    /// <summary>
    /// A browser's connection to /pc/protocolcontext through the SignalR stand-in's transport.
    /// </summary>
    class ProtocolClient
    {
        readonly Browser m_browser;
        public readonly string Id;

        public ProtocolClient(Browser in_browser)
        {
            m_browser = in_browser;
            Id = (string)JObject.Parse(m_browser.PostForm("/pc/protocolcontext/connect").Content.ReadAsStringAsync().Result)["ConnectionId"];
        }

        public void Send(uint in_messageId, string in_type, object in_data) =>
            m_browser.PostForm("/pc/protocolcontext/send", "connectionId", Id, "data",
                JsonConvert.SerializeObject(new { message_id = in_messageId, message = new { type = in_type, data = in_data } }));

        readonly List<JToken> m_received = new List<JToken>();

        /// <summary>
        /// The first server message of the given type not yet taken, polled for up to 60 s.
        /// </summary>
        public JToken Receive(int in_type)
        {
            for (var deadline = DateTime.Now.AddSeconds(60); DateTime.Now < deadline; m_received.AddRange(Poll()))
            {
                var message = m_received.FirstOrDefault(m => (int)m["type"] == in_type);
                if (message == null) continue;
                m_received.Remove(message);
                return message;
            }
            throw new TimeoutException("No message of type " + in_type + " in " + new JArray(m_received).ToString(Formatting.None));
        }

        /// <summary>
        /// The messages of the batches that wait, or that come within the transport's 5 s.
        /// </summary>
        public JToken[] Poll() => JArray.Parse(m_browser.Text("/pc/protocolcontext/poll?connectionId=" + Id)).SelectMany(b => b["messages"] ?? new JArray(b)).ToArray();

        /// <summary>
        /// Whether a server message of the given type, not yet taken, has come by now.
        /// </summary>
        public bool Got(int in_type)
        {
            m_received.AddRange(Poll());
            return m_received.Any(m => (int)m["type"] == in_type);
        }

        public void Disconnect() => m_browser.PostForm("/pc/protocolcontext/abort", "connectionId", Id);
    }

    public class BridgeTests : SiteTest<BridgeSite>
    {
        const int Error = 0, Synchronized = 1, Data = 2, ConnectionAvailable = 3;

        public BridgeTests(BridgeSite in_site) : base(in_site) { }

        Browser SignedIn(string in_username, string in_password)
        {
            var browser = new Browser(m_site);
            Assert.True(browser.LogIn(in_username, in_password));
            return browser;
        }

        [Fact]
        public void RestRequestsReachTheBridge()
        {
            var user = SignedIn("webuser", "pass-webuser");
            var get = user.Get("/api/rest/echo?x=1");
            Assert.Equal(HttpStatusCode.OK, get.StatusCode);
            Assert.Equal(JObject.FromObject(new { method = "GET", path = "echo?x=1", body = "" }), JObject.Parse(get.Content.ReadAsStringAsync().Result));
            // The query goes to the bridge as the browser encoded it: an encoded '&', '+' or '%' stays inside its value.
            var encoded = user.Get("/api/rest/echo?x=a%26b&y=c%2Bd%25e");
            Assert.Equal("echo?x=a%26b&y=c%2Bd%25e", (string)JObject.Parse(encoded.Content.ReadAsStringAsync().Result)["path"]);
            var post = user.Send(HttpMethod.Post, "/api/rest/echo/orders", new StringContent("{\"side\":\"buy\"}", Encoding.UTF8, "application/json"));
            Assert.Equal(JObject.FromObject(new { method = "POST", path = "echo/orders", body = "{\"side\":\"buy\"}" }), JObject.Parse(post.Content.ReadAsStringAsync().Result));
            Assert.Equal(HttpStatusCode.NotFound, user.Get("/api/rest/nothing").StatusCode);

            Assert.Equal(HttpStatusCode.Unauthorized, SignedIn("nogroup", "pass-nogroup").Get("/api/rest/echo").StatusCode);
        }

        [Fact]
        public void ProtocolContextRelaysToTheBridge()
        {
            Assert.Equal(HttpStatusCode.Forbidden, new Browser(m_site).PostForm("/pc/protocolcontext/connect").StatusCode);
            var admin = SignedIn("admin", "s3cret");
            Func<string, JToken> connection = id => JToken.Parse(admin.Text("/api/CommState")).SingleOrDefault(c => (string)c["connection_id"] == id);
            var echo = new { binding_id = "echo", address = new { domain = "ozapp", name = "echo" }, connection_filter = new { min = 7, max = 7 } };
            var refused = new ProtocolClient(SignedIn("nogroup", "pass-nogroup"));
            refused.Send(0, "Initialize", new { bindings = new[] { echo } });
            refused.Receive(Synchronized);
            Assert.Equal("echo", (string)connection(refused.Id)["binding_mappings"].Single()["client_binding_id"]);
            Assert.Empty(connection(refused.Id)["enabled_sockets"]);

            var client = new ProtocolClient(SignedIn("webuser", "pass-webuser"));
            // Held until message 0 comes: a Bind before Initialize would drop the connection.
            client.Send(1, "Bind", echo);
            client.Send(0, "Initialize", new { bindings = new object[0] });
            Assert.Equal(1, (int)client.Receive(Synchronized)["remote_router_state"]["Bridge"]);
            var available = client.Receive(ConnectionAvailable);
            Assert.Equal("echo", (string)available["binding_id"]);
            string socket = (string)available["socket_id"];
            client.Send(2, "EnableSocket", new { socket_id = socket });
            client.Send(3, "PostMessage", new { socket_id = socket, data = Convert.ToBase64String(Encoding.UTF8.GetBytes("hello bridge")) });
            var data = client.Receive(Data);
            Assert.Equal(socket, (string)data["socket_id"]);
            Assert.Equal("hello bridge", Encoding.UTF8.GetString(Convert.FromBase64String((string)data["data"])));

            Assert.Equal("echo", (string)connection(client.Id)["binding_mappings"].Single()["client_binding_id"]);
            Assert.Equal(new Guid(socket), (Guid)connection(client.Id)["enabled_sockets"].Single());
            // The user without the right to ozapp/echo has its binding kept back from the bridge.
            Assert.False(refused.Got(ConnectionAvailable));
            client.Disconnect();
            Assert.Null(connection(client.Id));

            // The router refuses a socket it never offered (status 3): the connection is dropped with an error.
            var stray = new ProtocolClient(SignedIn("webuser", "pass-webuser"));
            stray.Send(0, "Initialize", new { bindings = new object[0] });
            stray.Send(1, "EnableSocket", new { socket_id = Guid.NewGuid().ToString() });
            Assert.Contains("Internal server error", (string)stray.Receive(Error)["error_message"]);
            Assert.Null(connection(stray.Id));

            // Message 1 never comes: the connection is dropped after the gap time-out.
            var gap = new ProtocolClient(SignedIn("webuser", "pass-webuser"));
            gap.Send(0, "Initialize", new { bindings = new object[0] });
            gap.Send(2, "Unbind", new { binding_id = "echo" });
            var held = DateTime.Now;
            Assert.NotNull(connection(gap.Id));
            // Polled, so that the transport's idle disconnect (30 s) can't drop it in the gap time-out's place.
            while (connection(gap.Id) != null && DateTime.Now < held.AddSeconds(40)) gap.Poll();
            Assert.InRange((DateTime.Now - held).TotalSeconds, 9, 25);
        }
    }

    public class BridgelessTests : SiteTest<BridgelessSite>
    {
        public BridgelessTests(BridgelessSite in_site) : base(in_site) { }

        [Fact]
        public void RestRequestTimesOutWithoutABridge()
        {
            var started = DateTime.Now;
            Assert.Equal(HttpStatusCode.RequestTimeout, new Browser(m_site).Get("/api/rest/echo").StatusCode);
            Assert.InRange((DateTime.Now - started).TotalSeconds, 29, 120);
        }
    }
}
