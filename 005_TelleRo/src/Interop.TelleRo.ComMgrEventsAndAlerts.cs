/*
 * Turns .NET event subscriptions into COM connection-point advisories for an event source object,
 * and declares a dispatch interface for an alerts collection. The provider keeps the container
 * passed to its constructor, and the first add_ call for any event looks up one connection point
 * through Init. Every add_ then creates a fresh sink helper, advises it, stores the returned
 * cookie and the handler on it, and appends it to a list shared by all event kinds. Each remove_
 * finds the first sink whose field for that event equals the handler and unadvises it, and it also
 * releases the connection point when the list held a single entry. All adds and removes run under
 * a monitor on the provider object itself.
 */
namespace TelleRo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IMiroliaComMgrEvents_EventProvider : IMiroliaComMgrEvents_Event, IDisposable
    {

        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime, so Init can ask it for
        /// the connection point again after a remove_ call has released the previous one.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add_ call, across every event kind, in the order
        /// they were added. It is null before the first add_ and again after the last sink is
        /// removed, and it is created and cleared together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Looks up the connection point and starts an empty sink list. Every shown caller is an
        /// add_ method that holds the lock and has just found m_ConnectionPoint null, so two
        /// threads cannot run it at once for the same provider.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp;
            // The interface ID of the outgoing event interface is built from a fixed byte array.
            // FindConnectionPoint matches on this ID, so the bytes must stay identical to the ID
            // the COM source publishes.
            var tmp_guid = new Guid(new Byte[] { 152, 219, 191, 193, 70, 239, 238, 74, 187, 53, 195, 109, 236, 142, 104, 134 });
            // A failing HRESULT from FindConnectionPoint, for example when the source has no point
            // for this ID, is thrown as an exception before either field is assigned.
            // m_ConnectionPoint then stays null, and the next add_ call retries the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
            // A new list is made on every lookup. Because m_ConnectionPoint and the list are
            // assigned here together and set to null together on teardown, the list is already
            // null whenever this line replaces it, so no advised sink is lost.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The single connection point shared by all events. Every sink is advised on it, and it is
        /// released and set to null when the last sink is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Event: OnHealthUpdate
        public void add_OnHealthUpdate(IMiroliaComMgrEvents_OnHealthUpdateEventHandler handler)
        {
            // Subscribes a handler by advising a new sink on the shared connection point, creating
            // that point on first use. Each call adds exactly one sink and one cookie, even for a
            // handler that is already subscribed.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                // The ref overload sets tmp_Lock only once the monitor is actually taken. The
                // finally block therefore exits the monitor only when this call owns it, even if
                // Enter itself is interrupted.
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                // The connection point is looked up on the first subscription, and again after a
                // remove_ call has released it.
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                // Each subscription gets its own sink object, so it has its own advisory and can
                // be cancelled alone by its cookie.
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                // Advise registers the sink with the COM source and returns the cookie that
                // Unadvise needs later. If it fails, the exception leaves before the sink is
                // stored, so the list holds only advised sinks.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                // The cookie is kept on the sink itself, because remove_ finds the sink by handler
                // and then needs this value to cancel exactly that advisory.
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // This method sets just the OnHealthUpdate field, and that field is the one
                // remove_OnHealthUpdate compares against.
                tmp_EventSink.m_OnHealthUpdateDelegate = handler;
                // The sink is appended after its handler and cookie are in place. A remove_ call
                // waits on the same lock, so it cannot see a half-filled sink.
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                // tmp_Lock is false only if Enter did not acquire the monitor. Exiting a monitor
                // this thread does not own would throw SynchronizationLockException and hide the
                // original exception.
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one advisory for the handler: the first sink, in add order, whose
        /// OnHealthUpdate delegate equals it is removed from the list and unadvised. If that sink
        /// was the list's sole entry, the connection point is released too. An unknown handler, or
        /// a provider with no list, changes nothing.
        /// </summary>
        public void remove_OnHealthUpdate(IMiroliaComMgrEvents_OnHealthUpdateEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                // The list is null before the first add_ and after teardown. In those states the
                // call returns without touching the connection point.
                if ((null != m_aEventSinkHelpers))
                {
                    // Count is read before any removal, so cnt is the size the list had on entry.
                    // The teardown test below relies on this pre-removal size.
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Delegate.Equals compares invocation targets and methods rather than
                        // references, so an equal delegate created separately also matches. The
                        // null check skips sinks whose OnHealthUpdate field holds no handler.
                        if (((null != tmp_EventSink.m_OnHealthUpdateDelegate) 
                                    && tmp_EventSink.m_OnHealthUpdateDelegate.Equals(handler)))
                        {
                            // The entry leaves the list before Unadvise runs. If Unadvise throws,
                            // the sink is already gone, and the exception passes out through the
                            // finally block with the lock released.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The stored cookie identifies exactly this sink's advisory. Other
                            // subscriptions on the same connection point stay active, including
                            // ones for the same handler.
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // Example: with three sinks and a match at index 1, cnt is 3. The sink
                            // at index 1 is removed and unadvised, and the loop stops here with
                            // two sinks still advised on the kept connection point.
                            if ((cnt > 1))
                            {
                                break;
                            }
                            // Reached only when the list held one sink on entry and that sink has
                            // just been removed, so no advisory remains. ReleaseComObject drops
                            // the runtime callable wrapper's reference to the connection point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Both fields return to null together, which is the state Init
                            // expects. The next add_ for any event looks the connection point up
                            // again through the container.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnAlertAdded
        public void add_OnAlertAdded(IMiroliaComMgrEvents_OnAlertAddedEventHandler handler)
        {
            // Works like add_OnHealthUpdate but stores the handler in the OnAlertAdded field.
            // Adding the same handler twice creates two sinks with two cookies, and one
            // remove_OnAlertAdded call takes away only the first of them.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnAlertAddedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same search as remove_OnHealthUpdate, but matching on the OnAlertAdded field. Each call
        /// removes at most one sink, because every match ends in break, so a handler added twice
        /// needs two calls to be fully unsubscribed.
        /// </summary>
        public void remove_OnAlertAdded(IMiroliaComMgrEvents_OnAlertAddedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnAlertAddedDelegate) 
                                    && tmp_EventSink.m_OnAlertAddedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            // cnt counts the sinks of every event kind, not just OnAlertAdded
                            // ones. The connection point therefore stays while any subscription of
                            // any event remains.
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnLogonSucceed
        public void add_OnLogonSucceed(IMiroliaComMgrEvents_OnLogonSucceedEventHandler handler)
        {
            // Subscribes a handler for OnLogonSucceed, with the same lock, lazy lookup, advise and
            // append steps as the other add_ methods.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                // Every add_ and remove_ method locks the same object, this. Subscriptions for
                // different events are therefore serialized against each other and against the
                // shared list.
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnLogonSucceedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the earliest-added sink whose OnLogonSucceed field equals the handler.
        /// </summary>
        public void remove_OnLogonSucceed(IMiroliaComMgrEvents_OnLogonSucceedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnLogonSucceedDelegate) 
                                    && tmp_EventSink.m_OnLogonSucceedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            // Example: with one OnAlertAdded sink and one OnLogonSucceed sink,
                            // removing the OnAlertAdded handler sees cnt 2 and stops at the break.
                            // Removing the OnLogonSucceed handler next sees cnt 1 and reaches this
                            // release.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnLogonDeny
        public void add_OnLogonDeny(IMiroliaComMgrEvents_OnLogonDenyEventHandler handler)
        {
            // Subscribes a handler for OnLogonDeny. The sink, cookie and list entry are created in
            // the same order as in add_OnHealthUpdate.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnLogonDenyDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnLogonDeny advisory and releases the connection point if it was the
        /// last sink of any kind.
        /// </summary>
        public void remove_OnLogonDeny(IMiroliaComMgrEvents_OnLogonDenyEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // A sink created by another add_ method is passed over here as long as its
                        // OnLogonDeny field is null. Only a non-null field equal to the handler
                        // selects a sink.
                        if (((null != tmp_EventSink.m_OnLogonDenyDelegate) 
                                    && tmp_EventSink.m_OnLogonDenyDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnCriticalShutdown
        public void add_OnCriticalShutdown(IMiroliaComMgrEvents_OnCriticalShutdownEventHandler handler)
        {
            // Subscribes a handler for OnCriticalShutdown, adding one sink and one advisory per
            // call.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                // After a remove_ call has released the connection point, this test is true again.
                // Init then repeats FindConnectionPoint on the kept container and starts a new,
                // empty list.
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnCriticalShutdownDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnCriticalShutdown advisory, following the same steps as
        /// remove_OnHealthUpdate.
        /// </summary>
        public void remove_OnCriticalShutdown(IMiroliaComMgrEvents_OnCriticalShutdownEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // A null handler argument matches nothing, since Equals(null) is false for
                        // any delegate, so such a call leaves the list unchanged.
                        if (((null != tmp_EventSink.m_OnCriticalShutdownDelegate) 
                                    && tmp_EventSink.m_OnCriticalShutdownDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATGroupAccountRemoved
        public void add_OnMATGroupAccountRemoved(IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler handler)
        {
            // Subscribes a handler for OnMATGroupAccountRemoved under the shared lock.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                // If the source rejects the sink, Advise throws and the cookie is not stored.
                // Nothing is added to the list, and the lock is still released. A connection point
                // that Init created during this same call stays assigned, with an empty list.
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnMATGroupAccountRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the first sink whose OnMATGroupAccountRemoved field equals the handler.
        /// </summary>
        public void remove_OnMATGroupAccountRemoved(IMiroliaComMgrEvents_OnMATGroupAccountRemovedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    // The loop walks indices 0 to cnt-1 in add order. Every path that changes the
                    // list also breaks out, so the index never runs past the shortened list.
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnMATGroupAccountRemovedDelegate) 
                                    && tmp_EventSink.m_OnMATGroupAccountRemovedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATGroupAccountAdded
        public void add_OnMATGroupAccountAdded(IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler handler)
        {
            // Subscribes a handler for OnMATGroupAccountAdded. The first add_ of any kind creates
            // the connection point, and later ones of every kind reuse it.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                // Stores the handler in the OnMATGroupAccountAdded field, the one field
                // remove_OnMATGroupAccountAdded compares against.
                tmp_EventSink.m_OnMATGroupAccountAddedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnMATGroupAccountAdded advisory, with the same conditional teardown as
        /// the other remove_ methods.
        /// </summary>
        public void remove_OnMATGroupAccountAdded(IMiroliaComMgrEvents_OnMATGroupAccountAddedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // When no sink matches, the loop runs to cnt and exits without changes.
                        // Removing a handler that was never added, or was already removed, has no
                        // effect.
                        if (((null != tmp_EventSink.m_OnMATGroupAccountAddedDelegate) 
                                    && tmp_EventSink.m_OnMATGroupAccountAddedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATGroupsGroupAdded
        public void add_OnMATGroupsGroupAdded(IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler handler)
        {
            // Subscribes a handler for OnMATGroupsGroupAdded, creating the connection point first
            // if none is held.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnMATGroupsGroupAddedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the earliest matching OnMATGroupsGroupAdded sink and leaves later
        /// duplicates advised.
        /// </summary>
        public void remove_OnMATGroupsGroupAdded(IMiroliaComMgrEvents_OnMATGroupsGroupAddedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnMATGroupsGroupAddedDelegate) 
                                    && tmp_EventSink.m_OnMATGroupsGroupAddedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // After this, m_aEventSinkHelpers is null. A further remove_ call for
                            // any event returns at the null check until an add_ recreates the
                            // list.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATGroupsGroupRemoved
        public void add_OnMATGroupsGroupRemoved(IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler handler)
        {
            // Subscribes a handler for OnMATGroupsGroupRemoved, adding one sink to the shared
            // list.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnMATGroupsGroupRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnMATGroupsGroupRemoved advisory, following remove_OnHealthUpdate step
        /// for step.
        /// </summary>
        public void remove_OnMATGroupsGroupRemoved(IMiroliaComMgrEvents_OnMATGroupsGroupRemovedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnMATGroupsGroupRemovedDelegate) 
                                    && tmp_EventSink.m_OnMATGroupsGroupRemovedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // A cookie is issued by one connection point and is meaningful only on
                            // that point. For this reason the list of cookies and
                            // m_ConnectionPoint are cleared together below.
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATGroupsGroupRenamed
        public void add_OnMATGroupsGroupRenamed(IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler handler)
        {
            // Subscribes a handler for OnMATGroupsGroupRenamed under the shared lock.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnMATGroupsGroupRenamedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the first sink whose OnMATGroupsGroupRenamed field equals the handler.
        /// </summary>
        public void remove_OnMATGroupsGroupRenamed(IMiroliaComMgrEvents_OnMATGroupsGroupRenamedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnMATGroupsGroupRenamedDelegate) 
                                    && tmp_EventSink.m_OnMATGroupsGroupRenamedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            // The connection point is released only after its last Unadvise, so
                            // the COM source holds no sink from this provider when the wrapper
                            // reference is dropped.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnMATAccountPercentSet
        public void add_OnMATAccountPercentSet(IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler handler)
        {
            // Subscribes a handler for OnMATAccountPercentSet. Nothing here depends on which other
            // events already have sinks.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnMATAccountPercentSetDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnMATAccountPercentSet advisory. The search, removal, unadvise and
        /// conditional teardown match remove_OnHealthUpdate.
        /// </summary>
        public void remove_OnMATAccountPercentSet(IMiroliaComMgrEvents_OnMATAccountPercentSetEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnMATAccountPercentSetDelegate) 
                                    && tmp_EventSink.m_OnMATAccountPercentSetDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            // Example: a single sink in the list gives cnt 1, so the test above
                            // fails and this call tears down the connection point. A later add_
                            // starts over from Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnHotKeysModified
        public void add_OnHotKeysModified(IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler handler)
        {
            // Subscribes a handler for OnHotKeysModified under the shared lock, running Init first
            // when no connection point is held.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnHotKeysModifiedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the earliest-added sink whose OnHotKeysModified field equals the handler,
        /// leaving later duplicates advised.
        /// </summary>
        public void remove_OnHotKeysModified(IMiroliaComMgrEvents_OnHotKeysModifiedEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnHotKeysModifiedDelegate) 
                                    && tmp_EventSink.m_OnHotKeysModifiedDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnAlertsRefresh
        public void add_OnAlertsRefresh(IMiroliaComMgrEvents_OnAlertsRefreshEventHandler handler)
        {
            // Subscribes a handler for OnAlertsRefresh. Like every add_ here it returns nothing,
            // so the cookie is reachable only through the stored sink.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnAlertsRefreshDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnAlertsRefresh advisory. While another thread holds the lock, this
        /// call waits, so it cannot interleave with an add_ that is midway through Advise.
        /// </summary>
        public void remove_OnAlertsRefresh(IMiroliaComMgrEvents_OnAlertsRefreshEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnAlertsRefreshDelegate) 
                                    && tmp_EventSink.m_OnAlertsRefreshDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        // Event: OnSessionTokenUpdate
        public void add_OnSessionTokenUpdate(IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler handler)
        {
            // Subscribes a handler for OnSessionTokenUpdate, adding one sink to the shared list.
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            int tmp_Cookie;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if (null == m_ConnectionPoint)
                {
                    this.Init();
                }
                tmp_EventSink = new IMiroliaComMgrEvents_SinkHelper();
                tmp_Cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                tmp_EventSink.m_dwCookie = tmp_Cookie;
                tmp_EventSink.m_OnSessionTokenUpdateDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmp_EventSink);
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes one OnSessionTokenUpdate advisory. When the list is absent or no sink
        /// matches, it returns without effect.
        /// </summary>
        public void remove_OnSessionTokenUpdate(IMiroliaComMgrEvents_OnSessionTokenUpdateEventHandler handler)
        {
            int cnt, i;
            IMiroliaComMgrEvents_SinkHelper tmp_EventSink;
            bool tmp_Lock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tmp_Lock);
                if ((null != m_aEventSinkHelpers))
                {
                    cnt = this.m_aEventSinkHelpers.Count;
                    for (i = 0; i < cnt; i = (i + 1))
                    {
                        tmp_EventSink = ((IMiroliaComMgrEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((null != tmp_EventSink.m_OnSessionTokenUpdateDelegate) 
                                    && tmp_EventSink.m_OnSessionTokenUpdateDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_EventSink.m_dwCookie);
                            if ((cnt > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // The sink just removed was the list's final entry, so dropping the
                            // list discards no other subscription.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (tmp_Lock)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps the event source for later lookups. No connection point is obtained and nothing is
        /// advised until the first add_ call.
        /// </summary>
        public IMiroliaComMgrEvents_EventProvider(Object container)
        {
            // The cast asks the object for IConnectionPointContainer. An object that does not
            // expose it fails here with InvalidCastException rather than at the first
            // subscription.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point, as the finalizer would, then
        /// GC.SuppressFinalize stops the garbage collector from running the finalizer as well.
        /// </summary>
        public void Dispose()
        {
            this.UnadviseAll();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Managed view of a COM alerts collection. ComImport marks the interface as defined on the COM
    /// side, the Guid attribute gives its interface ID, and calls reach the object through the
    /// members declared below with their dispatch IDs.
    /// </summary>
    [ComImport()]
    [Guid("31E2C5CF-D7AB-4F96-8A0D-78DEACFE033D")]
    [TypeLibType(((short)(4160)))]
    public interface IMiroliaAlerts : System.Collections.IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard COM ID for a collection's enumerator. The custom
        /// marshaler wraps the returned COM enumerator as an IEnumerator, which lets foreach run
        /// over IMiroliaAlerts through the inherited IEnumerable.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Forwarded to the COM object under dispatch ID 208 with no arguments and no return value.
        /// Its effect is decided by the COM object.
        /// </summary>
        [DispId(208)]
        void LockItems();
        
        /// <summary>
        /// Forwarded under dispatch ID 209, likewise with no arguments or result.
        /// </summary>
        [DispId(209)]
        void UnlockItems();
    }
}
