/*
 * Builds a comm context, a router on a one-router network config, and an endpoint on that router.
 * It then disposes each of them twice, endpoint first and context last, and passes when no second
 * Dispose throws.
 */
using System;
using VALNOLIN.Comm;
using Xunit;

namespace OZWebClient.Tests
{
    /// <summary>The comm wrappers (014) that the web client's bridge connection is made of.</summary>
    public class CommTests
    {
        [Fact]
        public void ContextRouterAndEndpoint_AreDestroyedOnce_ThoughDisposedTwice()
        {
            var context = new CommContext();
            var router = new Router(context, "<NetworkConfig><Router id=\"Alone\" /></NetworkConfig>", "Alone", id => { }, id => { }, (id, state) => { });
            var endpoint = new EndpointImpl(router, "alone", (e, b, s, m) => { }, (e, s) => { }, (e, s) => { }, (e, s) => { }, (e, s, d) => { }, e => { });
            // Disposal runs in the reverse of the order of building.
            foreach (IDisposable each in new IDisposable[] { endpoint, endpoint, router, router, context, context })
                each.Dispose();
        }
    }
}
