/*
 * Tests that event handlers attached through the views returned by StandInServer.Events are called
 * when the server raises the matching event, and stop being called once they are removed. The
 * first test uses two event interfaces at once. The second uses one interface with two handlers,
 * re-attaches a handler after the last one was removed, and disposes the view.
 * StandInServer.Advised gives the number of sinks still registered for an interface, which the
 * tests expect to drop to zero.
 */
using System.Collections.Generic;
using MBTQUOTELib;
using MiroliaComServer;
using TelleRo;
using Xunit;

namespace TelleRo.Tests
{
    public class EventProviderTests
    {
        private static StandInServer NewServer()
        {
            // The server is built with both event interfaces the tests raise, so Raise and Advised
            // can be used with either type.
            return new StandInServer(typeof(IMiroliaComMgrEvents), typeof(IMiroliaPrefsEvents));
        }

        [Fact]
        public void Handlers_get_the_raised_events_until_they_are_removed()
        {
            var server = NewServer();
            var comMgr = server.Events<IMiroliaComMgrEvents_Event>();
            var prefs = server.Events<IMiroliaPrefsEvents_Event>();
            var seen = new List<string>();
            // Formats the enum name and then the state as an int, so siOrders with state 2 records
            // "siOrders 2".
            IMiroliaComMgrEvents_OnHealthUpdateEventHandler onHealth = (index, state) => seen.Add(index + " " + (int)state);
            IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler onRenamed = (oldName, newName) => seen.Add(oldName + " -> " + newName);

            comMgr.OnHealthUpdate += onHealth;
            prefs.OnWatchlistRenamed += onRenamed;
            server.Raise(typeof(IMiroliaComMgrEvents), "OnHealthUpdate", enumServerIndex.siOrders, (enumConnectionState)2);
            // No OnLogonDeny handler is attached, so this raise must add nothing to seen.
            server.Raise(typeof(IMiroliaComMgrEvents), "OnLogonDeny", "no handler for this one");
            server.Raise(typeof(IMiroliaPrefsEvents), "OnWatchlistRenamed", "Tech", "Chips");
            // Only the two handled raises appear, in the order they were raised.
            Assert.Equal(new[] { "siOrders 2", "Tech -> Chips" }, seen);

            comMgr.OnHealthUpdate -= onHealth;
            prefs.OnWatchlistRenamed -= onRenamed;
            // Removing the only handler of each interface must leave no sink advised on either
            // one.
            Assert.Equal(0, server.Advised(typeof(IMiroliaComMgrEvents)));
            Assert.Equal(0, server.Advised(typeof(IMiroliaPrefsEvents)));
            server.Raise(typeof(IMiroliaComMgrEvents), "OnHealthUpdate", enumServerIndex.siQuotes, (enumConnectionState)0);
            server.Raise(typeof(IMiroliaPrefsEvents), "OnWatchlistRenamed", "Chips", "Tech");
            // The raises after removal reach no handler, so the list keeps its two entries.
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void Connection_point_lives_until_the_last_sink_goes_and_is_found_again_after()
        {
            var server = NewServer();
            var comMgr = server.Events<IMiroliaComMgrEvents_Event>();
            var seen = new List<string>();
            IMiroliaComMgrEvents_OnLogonDenyEventHandler onDeny = reason => seen.Add("deny " + reason);
            IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler onGroup = name => seen.Add("group " + name);

            comMgr.OnLogonDeny += onDeny;
            comMgr.OnMATGroupsGroupAdded += onGroup;
            // OnMATGroupsGroupAdded still has a handler, so the interface stays advised while only
            // OnLogonDeny is dropped.
            comMgr.OnLogonDeny -= onDeny;
            // This raise must be ignored now that its handler was removed.
            server.Raise(typeof(IMiroliaComMgrEvents), "OnLogonDeny", "expired");
            server.Raise(typeof(IMiroliaComMgrEvents), "OnMATGroupsGroupAdded", "Desk A");
            Assert.Equal(new[] { "group Desk A" }, seen);

            // The last remove releases the connection point; the next add looks it up again.
            comMgr.OnMATGroupsGroupAdded -= onGroup;
            // Re-adding after the last removal must advise again, or the next raise would not be
            // seen.
            comMgr.OnLogonDeny += onDeny;
            server.Raise(typeof(IMiroliaComMgrEvents), "OnLogonDeny", "expired");
            Assert.Equal(new[] { "group Desk A", "deny expired" }, seen);

            comMgr.OnMATGroupsGroupAdded += onGroup;
            ((System.IDisposable)comMgr).Dispose();
            // Disposing the view while a handler is still attached must unadvise it.
            Assert.Equal(0, server.Advised(typeof(IMiroliaComMgrEvents)));
        }
    }
}
