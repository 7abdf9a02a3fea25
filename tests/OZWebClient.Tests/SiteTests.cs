/*
 * Runs signed-in and anonymous requests against an already configured site. InitialisedSite seeds
 * it once: an administrator through the first-run API, plus three users whose password is 'pass-'
 * followed by their name, with only webuser added to the WebUser group. The tests check sign-in
 * and sign-out with the auth TTL, and the password reset pages including expiry. They also check
 * which pages each user reaches or is redirected from, and licence upload, listing and deletion
 * through /api/license.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using OZCredentials;
using OZCredentials.Model;
using Xunit;

namespace OZWebClient.Tests
{
    /// <summary>
    /// A set-up site: the administrator added through the first-run API, "webuser" in WebUser,
    /// "nogroup" and "resetuser" in no group.
    /// </summary>
    public class InitialisedSite : WebSite
    {
        /// <summary>
        /// Gives direct access to the site's credentials database, for seeding and for creating
        /// reset requests in tests.
        /// </summary>
        public readonly OZCredentialsInterface Credentials;

        public InitialisedSite() : this(19220) { }

        /// <summary>
        /// Uses port 19220 with true as WebSite's second argument; the protected overload lets a
        /// derived site pick another port.
        /// </summary>
        protected InitialisedSite(int in_port) : base(in_port, true)
        {
            new Browser(this).Json(HttpMethod.Post, "/api/firstrun/AddAdminUser",
                new { Username = "admin", FullName = "Ada Admin", Email = "admin@example.org", PasswordA = "s3cret", PasswordB = "s3cret" });
            Credentials = new OZCredentialsInterface(ConnectionString);
            // Each seeded password is 'pass-' plus the user name, which SignedIn assumes by
            // default.
            foreach (var name in new[] { "webuser", "nogroup", "resetuser" })
                Credentials.AddUser(new User { user_name = name, full_name = name, email = name + "@example.org" }, "pass-" + name);
            var webUsers = Credentials.GetGroup("WebUser");
            // The current members are kept and webuser is appended, so UpdateGroup, which replaces
            // the member set, does not drop anyone already in WebUser.
            webUsers.user_ids = webUsers.user_ids.Concat(new[] { Credentials.GetUser("webuser").user_id });
            Credentials.UpdateGroup(webUsers);
        }
    }

    public class SiteTests : SiteTest<InitialisedSite>
    {
        public SiteTests(InitialisedSite in_site) : base(in_site) { }

        /// <summary>
        /// Returns a browser that is already signed in, failing the test if the log-in is refused.
        /// </summary>
        Browser SignedIn(string in_username, string in_password = null)
        {
            var browser = new Browser(m_site);
            Assert.True(browser.LogIn(in_username, in_password ?? "pass-" + in_username));
            return browser;
        }

        /// <summary>
        /// Reads data.ttl from an /api/auth action; when signed out it is 0.
        /// </summary>
        static int Ttl(Browser in_browser, string in_action) => (int)in_browser.Json(HttpMethod.Get, "/api/auth/" + in_action)["data"]["ttl"];

        [Fact]
        public void SignInSignOutAndSetPassword()
        {
            var browser = new Browser(m_site);
            // A refused log-in stays on the page with status 200 and an error message, not a
            // redirect.
            var refused = browser.PostForm("/Account/LogIn", "Username", "admin", "Password", "wrong");
            Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
            Assert.Contains("Incorrect username or password.", refused.Content.ReadAsStringAsync().Result);
            Assert.Equal(0, Ttl(browser, "AuthState"));

            Assert.True(browser.LogIn("admin", "s3cret"));
            // Once signed in, the TTL is positive and at most 30*60.
            Assert.InRange(Ttl(browser, "AuthState"), 1, 30 * 60);
            var keepAlive = browser.Get("/api/auth/KeepAlive");
            // The refreshed forms cookie (named .MONOAUTH by Mono, .ASPXAUTH by .NET) alone signs a request in.
            var withCookie = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:" + m_site.Port + "/api/auth/AuthState");
            // Only the name=value part before the first ';' is sent, and UseCookies false keeps
            // the handler from adding any cookies of its own.
            withCookie.Headers.Add("Cookie", keepAlive.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith(".MONOAUTH=")).Split(';')[0]);
            var withCookieState = new HttpClient(new HttpClientHandler { UseCookies = false }).SendAsync(withCookie).Result.Content.ReadAsStringAsync().Result;
            Assert.InRange((int)JToken.Parse(withCookieState)["data"]["ttl"], 1, 30 * 60);
            Assert.Contains("You are not authorized", browser.Text("/Account/Unauthorized"));
            var logOut = browser.Get("/Account/LogOut");
            // Signing out redirects to the log-in page, and the TTL drops back to 0.
            Assert.Equal("/Account/LogIn", logOut.Headers.Location.OriginalString);
            Assert.Equal(0, Ttl(browser, "AuthState"));

            var user = m_site.Credentials.GetUser("resetuser");
            // request_string is escaped because it goes into a query string.
            Func<PasswordResetRequest, string> url = r => "/Account/SetPassword?id=" + r.request_id + "&request=" + Uri.EscapeDataString(r.request_string);
            var request = m_site.Credentials.CreatePasswordResetRequest(user.user_id);
            Assert.Contains("unknown or has expired", browser.Text("/Account/SetPassword?id=" + Guid.NewGuid() + "&request=x"));
            Assert.DoesNotContain("unknown or has expired", browser.Text(url(request)));
            // Passwords that differ only in case are refused. The matching pair then sets the
            // password, and a fresh browser can sign in with it.
            Assert.Contains("Passwords do not match.", browser.PostForm(url(request), "PasswordA", "n3w", "PasswordB", "n3W").Content.ReadAsStringAsync().Result);
            Assert.Contains("Your password has been set.", browser.PostForm(url(request), "PasswordA", "n3w", "PasswordB", "n3w").Content.ReadAsStringAsync().Result);
            Assert.True(new Browser(m_site).LogIn("resetuser", "n3w"));

            var expired = m_site.Credentials.CreatePasswordResetRequest(user.user_id);
            // Moving request_time back two days expires the request, so posting a new password
            // through it shows the expiry message.
            using (var connection = new Npgsql.NpgsqlConnection(m_site.ConnectionString))
            using (var command = new Npgsql.NpgsqlCommand("UPDATE oz_credentials.password_reset_requests SET request_time = request_time - interval '2 days' WHERE request_id = @id", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("id", expired.request_id);
                command.ExecuteNonQuery();
            }
            Assert.Contains("unknown or has expired", browser.PostForm(url(expired), "PasswordA", "x", "PasswordB", "x").Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void PagesFollowTheAccessControlLists()
        {
            Func<Browser, string, string> page = (browser, path) =>
            {
                var response = browser.Get(path);
                // A 302 becomes '-> ' plus the target path without its query. Any other response
                // gives the text between the first <h1> and the next '<'.
                return response.StatusCode == HttpStatusCode.Found ? "-> " + response.Headers.Location.OriginalString.Split('?')[0]
                    : response.Content.ReadAsStringAsync().Result.Split(new[] { "<h1>" }, StringSplitOptions.None)[1].Split('<')[0];
            };
            var admin = SignedIn("admin", "s3cret");
            foreach (var path in new[] { "Status", "Exposure", "Admin", "CFD", "Risk" })
                Assert.Equal(path, page(admin, "/" + path));
            Assert.Equal("Credit group", page(admin, "/CreditGroup"));
            Assert.Equal("Status", page(admin, "/"));

            var user = SignedIn("webuser");
            Assert.Equal("Status", page(user, "/"));
            Assert.Equal("Exposure", page(user, "/Exposure"));
            Assert.Equal("Credit group", page(user, "/CreditGroup"));
            // webuser is redirected to Unauthorized from Admin, CFD and Risk.
            foreach (var path in new[] { "/Admin", "/CFD", "/Risk" })
                Assert.Equal("-> /Account/Unauthorized", page(user, path));

            var noGroup = SignedIn("nogroup");
            // A user in no group lands on Credit group at the root, where the administrator and
            // webuser get Status, and is sent to Unauthorized for Status.
            Assert.Equal("Credit group", page(noGroup, "/"));
            Assert.Equal("-> /Account/Unauthorized", page(noGroup, "/Status"));

            // Anonymous requests go to LogIn even for Credit group, which every signed-in user
            // reaches.
            Assert.Equal("-> /Account/LogIn", page(new Browser(m_site), "/Status"));
            Assert.Equal("-> /Account/LogIn", page(new Browser(m_site), "/CreditGroup"));
            // The layout's stylesheet: the bootstrap bundle, its LESS turned into CSS.
            Assert.Contains("color: #333;", new Browser(m_site).Text("/Lib/bootstrap/source/less/bootstrap-less"));
        }

        [Fact]
        public void LicencesAreListedUploadedAndDeleted()
        {
            var browser = new Browser(m_site);
            Func<string, JToken> upload = name =>
            {
                var form = new MultipartFormDataContent();
                // The file goes in the multipart field 'file' under the name given.
                form.Add(new ByteArrayContent(Encoding.ASCII.GetBytes("licence text")), "file", name);
                return JToken.Parse(browser.Send(HttpMethod.Post, "/api/license", form).Content.ReadAsStringAsync().Result);
            };
            // notes.txt is refused with a message. site.lic is stored under licenses as site.lic
            // and listed by the name 'site'.
            Assert.Equal("Invalid license file", (string)upload("notes.txt")["message"]);
            Assert.Equal("site", (string)upload("site.lic")["data"]["license_name"]);
            string file = Path.Combine(m_site.WorkingDirectory, "licenses", "site.lic");
            Assert.Equal("licence text", File.ReadAllText(file));
            Assert.Equal(new[] { "site" }, browser.Json(HttpMethod.Get, "/api/license").Select(l => (string)l["license_name"]));
            Assert.Equal("site", (string)browser.Json(HttpMethod.Get, "/api/license/site")["license_name"]);

            // Deleting by name reports success and removes both the file and the listing.
            Assert.Equal("success", (string)browser.Json(HttpMethod.Delete, "/api/license/site")["status"]);
            Assert.False(File.Exists(file));
            Assert.Empty(browser.Json(HttpMethod.Get, "/api/license"));
        }
    }
}
