/*
 * Starts a private copy of the web client for tests and tears it down again. The constructor makes
 * a fresh working directory and a PostgreSQL database named after the port, and writes the
 * settings and network config. It then starts fastcgi-mono-server4 and nginx from an nginx config
 * rewritten for this port, and polls the log-in page until it answers. Dispose kills both servers,
 * drops the database and deletes the directory, and the constructor calls it when the servers fail
 * to come up. SiteTest hands one such site to all tests of a class, and Browser sends requests to
 * it with its own cookies, never following redirects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace OZWebClient.Tests
{
    /// <summary>
    /// The web client running behind nginx and fastcgi-mono-server4 on 127.0.0.1:port, with a
    /// working directory and a credentials database of its own.
    /// </summary>
    public class WebSite : IDisposable
    {
        public readonly int Port;
        public readonly string WorkingDirectory, DatabaseName, ConnectionString;
        /// <summary>
        /// The server connection comes from OZ_TEST_DB or the built-in default; its own database is
        /// the one used to create and drop the site's database.
        /// </summary>
        readonly NpgsqlConnectionStringBuilder m_server;
        /// <summary>
        /// Every process started, so that Dispose can kill each one.
        /// </summary>
        readonly List<Process> m_processes = new List<Process>();

        public WebSite(int in_port, bool in_initialised)
        {
            Port = in_port;
            // A fresh GUID keeps two runs on the same port from sharing a directory; the base and
            // tmp folders exist before any server starts.
            WorkingDirectory = Path.Combine(Path.GetTempPath(), "oz_web_test_" + in_port + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(WorkingDirectory, "base"));
            Directory.CreateDirectory(Path.Combine(WorkingDirectory, "tmp"));
            m_server = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("OZ_TEST_DB") ?? "Host=127.0.0.1;Username=oz;Password=oz;Database=oz");
            DatabaseName = "oz_web_test_" + in_port;
            // The database name depends on the port alone, so a database left by an earlier run on
            // this port is dropped first; WITH (FORCE) ends any sessions still open on it so the
            // drop does not fail on them.
            ExecuteOnServer("DROP DATABASE IF EXISTS " + DatabaseName + " WITH (FORCE)", "CREATE DATABASE " + DatabaseName);
            // The site reaches the new database with the server's host, user and password.
            ConnectionString = new NpgsqlConnectionStringBuilder(m_server.ConnectionString) { Database = DatabaseName }.ConnectionString;

            // The text ${WorkingDirectory} is written as it stands, since the C# string is not
            // interpolated.
            File.WriteAllText(Path.Combine(WorkingDirectory, "WebClientSettings.json"), JsonConvert.SerializeObject(new
            {
                SiteHasBeenInitialized = in_initialised,
                CredentialsDatabaseSettings = DatabaseSettings(m_server.Password),
                BridgeConnectionSettings = new { NetworkConfigFilename = "${WorkingDirectory}/NetworkConfig.xml", RouterId = "WebClient" },
            }));
            File.WriteAllText(Path.Combine(WorkingDirectory, "NetworkConfig.xml"), "<NetworkConfig><Router id=\"WebClient\" /></NetworkConfig>\n");

            // The site folder is found five levels above the test binaries.
            string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "023_OZWebClient"));
            string nginxConf = Path.Combine(WorkingDirectory, "nginx.conf");
            // The example config's two paths and two ports are rewritten: with port 19300, every
            // 19200 becomes 19300 and every 19201 becomes 19301, the port fastcgi-mono-server4
            // listens on below.
            File.WriteAllText(nginxConf, File.ReadAllText(Path.Combine(site, "nginx.conf.example"))
                .Replace("/path/to/023_OZWebClient", site).Replace("/path/to/run", WorkingDirectory)
                .Replace("19200", Port.ToString()).Replace("19201", (Port + 1).ToString()));
            try
            {
                Start("fastcgi-mono-server4", "/applications=/:" + site + " /socket=tcp:127.0.0.1:" + (Port + 1));
                Start("nginx", "-c " + nginxConf);

                // Polled every half second for up to four minutes; each request may itself run up
                // to the Browser's default 180-second timeout before it fails.
                var deadline = DateTime.Now.AddMinutes(4);
                while (true)
                {
                    Thread.Sleep(500);
                    // A server that has exited (e.g. its port is held by another run) must not let that run's site pass for ours.
                    if (m_processes.Any(p => p.HasExited)) throw new InvalidOperationException("nginx or fastcgi-mono-server4 for port " + Port + " has exited.");
                    try
                    {
                        // Any answer below 500 counts as started; redirects count too, because
                        // Browser does not follow them.
                        using (var response = new Browser(this).Get("/Account/LogIn"))
                            if ((int)response.StatusCode < 500) break;
                    }
                    catch (Exception) when (DateTime.Now < deadline) { }
                    // Failed requests are swallowed only while the deadline lies ahead; after it
                    // the filter lets the request's own error through, and this check ends the
                    // wait on a late 5xx answer.
                    if (DateTime.Now > deadline) throw new TimeoutException("The web client did not start on port " + Port + ".");
                }
            }
            catch (Exception)
            {
                // When the constructor throws, no caller gets an object to dispose, so the servers
                // and the database are cleaned up here before the failure is passed on.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Host, port and user come from the server connection and the database is this site's; the
        /// password is the caller's, and the constructor passes the server's own.
        /// </summary>
        public object DatabaseSettings(string in_password) => new { Host = m_server.Host, Port = m_server.Port, UserId = m_server.Username, Password = in_password, Database = DatabaseName };

        void Start(string in_program, string in_arguments)
        {
            // UseShellExecute must be false for the environment variables below to reach the
            // started process.
            var startInfo = new ProcessStartInfo(in_program, in_arguments) { UseShellExecute = false, WorkingDirectory = WorkingDirectory };
            startInfo.EnvironmentVariables["OZ_WORKING_DIR"] = WorkingDirectory;
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Mono compiles the views under the temporary folder; each site gets its own.
            startInfo.EnvironmentVariables["TMPDIR"] = Path.Combine(WorkingDirectory, "tmp");
            m_processes.Add(Process.Start(startInfo));
        }

        void ExecuteOnServer(params string[] in_commands)
        {
            // Connects to the server's own database, since a database cannot be dropped while a
            // session is connected to it.
            using (var connection = new NpgsqlConnection(m_server.ConnectionString))
            {
                connection.Open();
                // Each command runs on its own; PostgreSQL runs a multi-statement string as one
                // transaction block, where DROP and CREATE DATABASE are refused.
                foreach (var command in in_commands)
                    using (var sql = new NpgsqlCommand(command, connection)) sql.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Read from disk on every access, so it shows whatever the site has since written to the
        /// file.
        /// </summary>
        public JObject Settings => JObject.Parse(File.ReadAllText(Path.Combine(WorkingDirectory, "WebClientSettings.json")));

        public void Dispose()
        {
            // Kill throws InvalidOperationException for a process that has already exited; the
            // wait is capped at ten seconds per process.
            foreach (var process in m_processes)
            {
                try { process.Kill(); process.WaitForExit(10000); } catch (InvalidOperationException) { }
            }
            // The processes are stopped first so their database sessions are gone; FORCE ends any
            // that remain.
            ExecuteOnServer("DROP DATABASE IF EXISTS " + DatabaseName + " WITH (FORCE)");
            Directory.Delete(WorkingDirectory, true);
        }
    }

    /// <summary>
    /// Tests that share one running site of their class.
    /// </summary>
    public abstract class SiteTest<TSite> : Xunit.IClassFixture<TSite> where TSite : WebSite
    {
        protected readonly TSite m_site;

        /// <summary>
        /// xunit creates one TSite per test class, passes the same instance to each test's
        /// constructor and disposes it after the class's last test.
        /// </summary>
        protected SiteTest(TSite in_site)
        {
            m_site = in_site;
        }
    }

    /// <summary>
    /// One browser: its own cookies, redirects not followed.
    /// </summary>
    public class Browser
    {
        readonly HttpClient m_client;

        public Browser(WebSite in_site, int in_timeoutSeconds = 180)
        {
            // Each Browser has its own cookie container, so two browsers hold separate sessions;
            // redirect answers are returned for the test to read.
            m_client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri("http://127.0.0.1:" + in_site.Port),
                Timeout = TimeSpan.FromSeconds(in_timeoutSeconds),
            };
        }

        /// <summary>
        /// Blocks on the async send; the content stays null for requests without a body.
        /// </summary>
        public HttpResponseMessage Send(HttpMethod in_method, string in_path, HttpContent in_content = null) =>
            m_client.SendAsync(new HttpRequestMessage(in_method, in_path) { Content = in_content }).Result;

        public HttpResponseMessage Get(string in_path) => Send(HttpMethod.Get, in_path);

        /// <summary>
        /// Arguments alternate name and value: ("Username", "u", "Password", "p") gives two fields,
        /// and an odd trailing argument is dropped by the integer division.
        /// </summary>
        public HttpResponseMessage PostForm(string in_path, params string[] in_namesAndValues) =>
            Send(HttpMethod.Post, in_path, new FormUrlEncodedContent(Enumerable.Range(0, in_namesAndValues.Length / 2)
                .Select(i => new KeyValuePair<string, string>(in_namesAndValues[2 * i], in_namesAndValues[2 * i + 1]))));

        /// <summary>
        /// A JSON body is always sent, "{}" when in_body is null, and the answer is parsed as JSON
        /// whatever its status.
        /// </summary>
        public JToken Json(HttpMethod in_method, string in_path, object in_body = null) =>
            JToken.Parse(Send(in_method, in_path, new StringContent(JsonConvert.SerializeObject(in_body ?? new { }), Encoding.UTF8, "application/json")).Content.ReadAsStringAsync().Result);

        /// <summary>
        /// Returns the body without checking the status.
        /// </summary>
        public string Text(string in_path) => Get(in_path).Content.ReadAsStringAsync().Result;

        /// <summary>
        /// Signs in through the log-in page; true when the site took the password.
        /// </summary>
        public bool LogIn(string in_username, string in_password) =>
            PostForm("/Account/LogIn", "Username", in_username, "Password", in_password).StatusCode == HttpStatusCode.Found;
    }
}
