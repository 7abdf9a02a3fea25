/*
 * Declares the managed side of the connection manager's COM event source. It holds the dispatch
 * interface the server calls, a .NET event interface over it, one delegate type per event, and the
 * part of the event provider that joins them. A handler added through IMiroliaComMgrEvents_Event
 * goes to the provider's add_ method for that event, and removing it goes to the matching remove_
 * method. If the provider is collected without cleanup, its finalizer runs UnadviseAll, which
 * disconnects each stored sink by its cookie and releases the connection point.
 */
using System.Runtime.InteropServices;

namespace TelleRo
{
    /// <summary>
    /// The connection manager's outgoing event interface. The server calls these methods on every
    /// sink advised at its connection point; the GUID is the one IMiroliaComMgrEvents_EventProvider
    /// looks that connection point up by.
    /// </summary>
    [ComImport]
    [Guid("C1BFDB98-EF46-4AEE-BB35-C36DEC8E6886")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMiroliaComMgrEvents
    {
        /// <summary>
        /// The parameter lists here and in the delegates below match one method to one delegate. A
        /// handler fits its event only while the two agree.
        /// </summary>
        void OnHealthUpdate(enumServerIndex a, MBTQUOTELib.enumConnectionState b);
        void OnAlertAdded(MiroliaAlert a);
        void OnLogonSucceed();
        void OnLogonDeny(string a);
        void OnCriticalShutdown();
        void OnMATGroupAccountRemoved(string a, string b);
        void OnMATGroupAccountAdded(string a, string b, double c);
        void OnMATGroupsGroupAdded(string a);
        void OnMATGroupsGroupRemoved(string a);
        void OnMATGroupsGroupRenamed(string a, string b);
        void OnMATAccountPercentSet(string a, string b, double c);
        void OnHotKeysModified();
        void OnAlertsRefresh();
        /// <summary>
        /// OnSessionTokenUpdate is the only event here that carries a DateTime. Through IDispatch
        /// it arrives as an OLE date value.
        /// </summary>
        void OnSessionTokenUpdate(string a, System.DateTime b);
    }

    /// <summary>
    /// The .NET face of IMiroliaComMgrEvents: adding a handler to one of these events advises a sink
    /// through IMiroliaComMgrEvents_EventProvider, removing it unadvises that sink.
    /// </summary>
    [ComEventInterface(typeof(IMiroliaComMgrEvents), typeof(IMiroliaComMgrEvents_EventProvider))]
    [ComVisible(false)]
    public interface IMiroliaComMgrEvents_Event
    {
        /// <summary>
        /// These events use the delegate types declared below, so .NET code subscribes with += and
        /// never implements IMiroliaComMgrEvents itself.
        /// </summary>
        event IMiroliaComMgrEvents_OnHealthUpdateEventHandler OnHealthUpdate;
        event IMiroliaComMgrEvents_OnAlertAddedEventHandler OnAlertAdded;
        event IMiroliaComMgrEvents_OnLogonSucceedEventHandler OnLogonSucceed;
        event IMiroliaComMgrEvents_OnLogonDenyEventHandler OnLogonDeny;
        event IMiroliaComMgrEvents_OnCriticalShutdownEventHandler OnCriticalShutdown;
        event IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler OnMATGroupAccountRemoved;
        event IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler OnMATGroupAccountAdded;
        event IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler OnMATGroupsGroupAdded;
        event IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler OnMATGroupsGroupRemoved;
        event IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler OnMATGroupsGroupRenamed;
        event IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler OnMATAccountPercentSet;
        event IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler OnHotKeysModified;
        event IMiroliaComMgrEvents_OnAlertsRefreshEventHandler OnAlertsRefresh;
        event IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler OnSessionTokenUpdate;
    }

    /// <summary>
    /// Each delegate takes the parameters of the COM method it is named after, including the
    /// MBTQUOTELib connection-state enum in the health update.
    /// </summary>
    public delegate void IMiroliaComMgrEvents_OnHealthUpdateEventHandler(enumServerIndex a, MBTQUOTELib.enumConnectionState b);
    public delegate void IMiroliaComMgrEvents_OnAlertAddedEventHandler(MiroliaAlert a);
    public delegate void IMiroliaComMgrEvents_OnLogonSucceedEventHandler();
    public delegate void IMiroliaComMgrEvents_OnLogonDenyEventHandler(string a);
    public delegate void IMiroliaComMgrEvents_OnCriticalShutdownEventHandler();
    public delegate void IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler(string a, string b);
    public delegate void IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler(string a, string b, double c);
    public delegate void IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler(string a);
    public delegate void IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler(string a);
    public delegate void IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler(string a, string b);
    public delegate void IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler(string a, string b, double c);
    public delegate void IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler();
    public delegate void IMiroliaComMgrEvents_OnAlertsRefreshEventHandler();
    public delegate void IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler(string a, System.DateTime b);

    /// <summary>
    /// One alert of the connection manager, as OnAlertAdded hands it on and IMiroliaAlerts
    /// enumerates it. No part reads its members, so none is declared.
    /// </summary>
    public interface MiroliaAlert
    {
    }

    internal sealed partial class IMiroliaComMgrEvents_EventProvider
    {
        /// <summary>
        /// These events are explicit interface implementations, so they are reachable only through
        /// an IMiroliaComMgrEvents_Event reference. Each one passes its handler straight to the
        /// add_ or remove_ method of the same event.
        /// </summary>
        event IMiroliaComMgrEvents_OnHealthUpdateEventHandler IMiroliaComMgrEvents_Event.OnHealthUpdate { add { add_OnHealthUpdate(value); } remove { remove_OnHealthUpdate(value); } }
        event IMiroliaComMgrEvents_OnAlertAddedEventHandler IMiroliaComMgrEvents_Event.OnAlertAdded { add { add_OnAlertAdded(value); } remove { remove_OnAlertAdded(value); } }
        event IMiroliaComMgrEvents_OnLogonSucceedEventHandler IMiroliaComMgrEvents_Event.OnLogonSucceed { add { add_OnLogonSucceed(value); } remove { remove_OnLogonSucceed(value); } }
        event IMiroliaComMgrEvents_OnLogonDenyEventHandler IMiroliaComMgrEvents_Event.OnLogonDeny { add { add_OnLogonDeny(value); } remove { remove_OnLogonDeny(value); } }
        event IMiroliaComMgrEvents_OnCriticalShutdownEventHandler IMiroliaComMgrEvents_Event.OnCriticalShutdown { add { add_OnCriticalShutdown(value); } remove { remove_OnCriticalShutdown(value); } }
        event IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler IMiroliaComMgrEvents_Event.OnMATGroupAccountRemoved { add { add_OnMATGroupAccountRemoved(value); } remove { remove_OnMATGroupAccountRemoved(value); } }
        event IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler IMiroliaComMgrEvents_Event.OnMATGroupAccountAdded { add { add_OnMATGroupAccountAdded(value); } remove { remove_OnMATGroupAccountAdded(value); } }
        event IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler IMiroliaComMgrEvents_Event.OnMATGroupsGroupAdded { add { add_OnMATGroupsGroupAdded(value); } remove { remove_OnMATGroupsGroupAdded(value); } }
        event IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler IMiroliaComMgrEvents_Event.OnMATGroupsGroupRemoved { add { add_OnMATGroupsGroupRemoved(value); } remove { remove_OnMATGroupsGroupRemoved(value); } }
        event IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler IMiroliaComMgrEvents_Event.OnMATGroupsGroupRenamed { add { add_OnMATGroupsGroupRenamed(value); } remove { remove_OnMATGroupsGroupRenamed(value); } }
        event IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler IMiroliaComMgrEvents_Event.OnMATAccountPercentSet { add { add_OnMATAccountPercentSet(value); } remove { remove_OnMATAccountPercentSet(value); } }
        event IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler IMiroliaComMgrEvents_Event.OnHotKeysModified { add { add_OnHotKeysModified(value); } remove { remove_OnHotKeysModified(value); } }
        event IMiroliaComMgrEvents_OnAlertsRefreshEventHandler IMiroliaComMgrEvents_Event.OnAlertsRefresh { add { add_OnAlertsRefresh(value); } remove { remove_OnAlertsRefresh(value); } }
        event IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler IMiroliaComMgrEvents_Event.OnSessionTokenUpdate { add { add_OnSessionTokenUpdate(value); } remove { remove_OnSessionTokenUpdate(value); } }

        /// <summary>
        /// Runs when a provider that was never disposed is collected. A finalizer must not throw,
        /// and a server that is already gone can't be unadvised anyway.
        /// </summary>
        ~IMiroliaComMgrEvents_EventProvider()
        {
            // The empty catch swallows anything UnadviseAll throws, including a failing Unadvise
            // call, so finalization always completes.
            try { this.UnadviseAll(); } catch (System.Exception) { }
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point, which returns
        /// the provider to its state before the first add.
        /// </summary>
        private void UnadviseAll()
        {
            // Locking on the provider serializes calls to UnadviseAll. Two of them therefore can't
            // walk the sink list and release the connection point at the same time.
            lock (this)
            {
                // A null connection point means nothing is connected or teardown already ran.
                // Because the last steps set it to null, a repeated call returns here and does
                // nothing.
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (IMiroliaComMgrEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    // Each sink is disconnected with the cookie stored on it. If one Unadvise
                    // throws, the method leaves at that point with the connection point and the
                    // list still set.
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                // ReleaseComObject drops the wrapper's reference to the connection point. The
                // field is cleared right after, so no later call uses the released object.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // The list is cleared together with the connection point, so both fields are null
                // whenever no sinks are tracked.
                m_aEventSinkHelpers = null;
            }
        }
    }
}
