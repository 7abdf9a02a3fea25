/*
 * Walks an uninitialised site through the first-run API in one test. Database settings are tested
 * and saved, and SMTP settings are saved and tested against a one-message SMTP server that the
 * test runs itself. An administrator is then added and verified, and configuration is finished.
 * Until that point, pages show the first-run page.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace OZWebClient.Tests
{
    public class FirstRunSite : WebSite
    {
        /// <summary>
        /// Runs the site on port 19210 with false as WebSite's second argument, where
        /// InitialisedSite passes true.
        /// </summary>
        public FirstRunSite() : base(19210, false) { }
    }

    public class FirstRunTests : SiteTest<FirstRunSite>
    {
        public FirstRunTests(FirstRunSite in_site) : base(in_site) { }

        /// <summary>
        /// A minimal SMTP server for one message: answers every command, returns the message text.
        /// </summary>
        static string ReceiveOneMail(TcpListener in_listener)
        {
            // Accepts a single client, blocking until it connects, then greets it with 220.
            using (var client = in_listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream);
                var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                var message = new StringBuilder();
                bool inData = false;
                writer.WriteLine("220 test");
                // Lines between DATA and a lone '.' are collected instead of answered, and QUIT
                // gets 221 and stops the reading.
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    if (inData && line == ".") { inData = false; writer.WriteLine("250 queued"); }
                    else if (inData) message.AppendLine(line);
                    else if (line.ToUpperInvariant().StartsWith("DATA")) { inData = true; writer.WriteLine("354 go on"); }
                    else if (line.ToUpperInvariant().StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 ok");
                }
                return message.ToString();
            }
        }

        [Fact]
        public void SetUpThroughTheFirstRunApi()
        {
            var browser = new Browser(m_site);
            // Before configuration, both the status page and the log-in page show the first-run
            // page.
            Assert.Contains("<h1>First run", browser.Text("/Status"));
            Assert.Contains("<h1>First run", browser.Text("/Account/LogIn"));

            const string api = "/api/firstrun/";
            // A wrong password must give Succeeded false and a non-empty FailureReason, not an
            // HTTP error.
            var bad = browser.Json(HttpMethod.Post, api + "TestDbConnectionSettings", m_site.DatabaseSettings("wrong password"));
            Assert.False((bool)bad["Succeeded"]);
            Assert.NotEmpty((string)bad["FailureReason"]);
            // The working password is read from the test site's own connection string.
            var good = m_site.DatabaseSettings(new Npgsql.NpgsqlConnectionStringBuilder(m_site.ConnectionString).Password);
            Assert.True((bool)browser.Json(HttpMethod.Post, api + "TestDbConnectionSettings", good)["Succeeded"]);
            browser.Json(HttpMethod.Put, api + "CredentialsDatabaseSettings", good);
            Assert.Equal(m_site.DatabaseName, (string)browser.Json(HttpMethod.Get, api + "CredentialsDatabaseSettings")["Database"]);

            // Port 0 lets the operating system choose a free port, which is read back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int smtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            var smtp = new { Host = "127.0.0.1", Port = smtpPort, Username = "u", Password = "p", EmailFromName = "web@example.org" };
            Assert.Equal(smtpPort, (int)browser.Json(HttpMethod.Put, api + "WebInterfaceSmtpSettings", smtp)["Port"]);
            Assert.Equal("web@example.org", (string)browser.Json(HttpMethod.Get, api + "WebInterfaceSmtpSettings")["EmailFromName"]);
            // The listener is started before the test request, so the site's connection waits in
            // its queue while ReceiveOneMail runs on another thread. mail.Result then waits for
            // the message text.
            var mail = Task.Run(() => ReceiveOneMail(listener));
            Assert.True((bool)browser.Json(HttpMethod.Post, api + "TestSmtpSettings?targetEmailAddress=admin@example.org", smtp)["Succeeded"]);
            Assert.Contains("SMTP connection parameters", mail.Result);
            // With the listener stopped, the same SMTP test must fail and report why.
            listener.Stop();
            var smtpFailure = browser.Json(HttpMethod.Post, api + "TestSmtpSettings?targetEmailAddress=admin@example.org", smtp);
            Assert.False((bool)smtpFailure["Succeeded"]);
            Assert.NotEmpty((string)smtpFailure["FailureReason"]);

            Assert.Empty(browser.Json(HttpMethod.Get, api + "ExistingAdminAccounts")["Users"]);
            var admin = new { Username = "admin", FullName = "Ada Admin", Email = "admin@example.org", PasswordA = "s3cret", PasswordB = "s3cret" };
            // Different PasswordA and PasswordB values must be refused.
            Assert.False((bool)browser.Json(HttpMethod.Post, api + "AddAdminUser", new { admin.Username, PasswordA = "s3cret", PasswordB = "other" })["Succeeded"]);
            Assert.True((bool)browser.Json(HttpMethod.Post, api + "AddAdminUser", admin)["Succeeded"]);
            Assert.Equal("admin", (string)browser.Json(HttpMethod.Get, api + "ExistingAdminAccounts")["Users"][0]["user_name"]);
            Assert.True((bool)browser.Json(HttpMethod.Post, api + "VerifyAdminUser", new { Username = "admin", Password = "s3cret" })["Succeeded"]);
            Assert.False((bool)browser.Json(HttpMethod.Post, api + "VerifyAdminUser", new { Username = "admin", Password = "wrong" })["Succeeded"]);

            // Until FinishConfiguration runs, the site is not marked initialised.
            Assert.False((bool)m_site.Settings["SiteHasBeenInitialized"]);
            // A saved false (re-initialisation not allowed) is read back as false, not as the field's initial true.
            var settings = m_site.Settings;
            settings["AllowSiteReinitialization"] = false;
            // The edited settings are written straight to WebClientSettings.json in the site's
            // working directory. FinishConfiguration must therefore read and keep that value when
            // it sets SiteHasBeenInitialized.
            File.WriteAllText(Path.Combine(m_site.WorkingDirectory, "WebClientSettings.json"), settings.ToString());
            Assert.True((bool)browser.Json(HttpMethod.Post, api + "FinishConfiguration")["Succeeded"]);
            Assert.True((bool)m_site.Settings["SiteHasBeenInitialized"]);
            Assert.False((bool)m_site.Settings["AllowSiteReinitialization"]);
        }
    }
}
