using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace OZWebClient.Tests
{
    /// <summary>
    /// A site of its own, not yet set up: after its restart (which on Mono can leave a request of the
    /// old application failing) no other test uses it.
    /// </summary>
    public class UtilSite : WebSite
    {
        public UtilSite() : base(19230, false) { }
    }

    public class UtilTests : SiteTest<UtilSite>
    {
        public UtilTests(UtilSite in_site) : base(in_site) { }

        [Fact]
        public void ModelInfoAndRestart()
        {
            var browser = new Browser(m_site);
            var user = browser.Json(HttpMethod.Get, "/api/util/ModelInfo/user")["properties"];
            Assert.True((bool)user.Single(p => (string)p["name"] == "user_name")["validationInfo"]["required"]);
            Assert.Equal("email", (string)user.Single(p => (string)p["name"] == "email")["validationInfo"]["pattern"]);
            Assert.NotNull(browser.Json(HttpMethod.Get, "/api/util/ModelInfo")["group"]);
            var unknown = browser.Get("/api/util/ModelInfo/nothing");
            Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
            Assert.Contains("Unknown model", unknown.Content.ReadAsStringAsync().Result);

            var polling = new Browser(m_site, 20);
            // The routes are made at start, from SiteHasBeenInitialized: after a restart the set-up site's routes apply.
            Assert.Contains("<h1>First run", browser.Text("/Status"));
            var settings = m_site.Settings;
            settings["SiteHasBeenInitialized"] = true;
            settings["AllowSiteReinitialization"] = false;
            File.WriteAllText(Path.Combine(m_site.WorkingDirectory, "WebClientSettings.json"), settings.ToString());
            // On Mono the unload can abort this very request, so its answer may be lost; the new routes show the restart.
            try { polling.Send(HttpMethod.Post, "/api/util/RestartWebUI", new StringContent("")); }
            catch (AggregateException) { }
            Assert.True(Eventually(() => polling.Get("/Status").StatusCode == HttpStatusCode.Found));
            // Set up, with re-initialisation not allowed: the first-run page is no longer reachable.
            Assert.Equal(HttpStatusCode.NotFound, polling.Get("/FirstRun").StatusCode);
        }

        /// <summary>
        /// A request that reaches the site while it restarts may go unanswered: each try has 20 s.
        /// </summary>
        bool Eventually(Func<bool> in_condition)
        {
            var deadline = DateTime.Now.AddMinutes(4);
            while (DateTime.Now < deadline)
            {
                try
                {
                    if (in_condition()) return true;
                }
                catch (AggregateException) { }
                Thread.Sleep(500);
            }
            return false;
        }
    }
}
