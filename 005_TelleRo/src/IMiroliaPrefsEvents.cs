/*
 * Declares the managed side of the preferences object's COM events and the coclass that raises
 * them. The server calls IMiroliaPrefsEvents methods on an advised IMiroliaPrefsEvents_SinkHelper,
 * which passes each call to the delegate in its field for that event. .NET code reaches these
 * events through IMiroliaPrefsEvents_Event, on a MiroliaPrefs or MiroliaPrefsClass reference. The
 * provider's explicit event accessors hand every add and remove to its add_ and remove_ methods.
 * UnadviseAll, run from the finalizer, unadvises each stored sink by its cookie and then releases
 * the connection point.
 */
using System.Runtime.InteropServices;

namespace TelleRo
{
    /// <summary>
    /// The preferences object's outgoing event interface. The server calls these methods on every
    /// sink advised at its connection point; the GUID is the one IMiroliaPrefsEvents_EventProvider
    /// looks that connection point up by. A watchlist, basket, FX board or chart event carries the
    /// name, a rename the old name and then the new one, as IMiroliaPrefs takes them.
    /// </summary>
    [ComImport]
    [Guid("228F441E-6FCD-4716-AD82-4ADB06CD8A12")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMiroliaPrefsEvents
    {
        /// <summary>
        /// OnPrefsChanged is the only event without an argument. The other twelve form removed,
        /// added and renamed triples for four kinds of item, and each triple has the same parameter
        /// shape.
        /// </summary>
        void OnPrefsChanged();
        void OnWatchlistRemoved(string a);
        void OnWatchlistAdded(string a);
        void OnWatchlistRenamed(string a, string b);
        void OnBasketRemoved(string a);
        void OnBasketAdded(string a);
        void OnBasketRenamed(string a, string b);
        void OnFXBoardRemoved(string a);
        void OnFXBoardAdded(string a);
        void OnFXBoardRenamed(string a, string b);
        void OnChartRemoved(string a);
        void OnChartAdded(string a);
        void OnChartRenamed(string a, string b);
    }

    /// <summary>
    /// The .NET face of IMiroliaPrefsEvents: adding a handler to one of these events advises a sink
    /// through IMiroliaPrefsEvents_EventProvider, removing it unadvises that sink.
    /// </summary>
    [ComEventInterface(typeof(IMiroliaPrefsEvents), typeof(IMiroliaPrefsEvents_EventProvider))]
    [ComVisible(false)]
    public interface IMiroliaPrefsEvents_Event
    {
        /// <summary>
        /// Because of the ComEventInterface attribute, adding a handler here on a COM object makes
        /// the runtime use IMiroliaPrefsEvents_EventProvider, and the connection to the server is
        /// made there.
        /// </summary>
        event IMiroliaPrefsEvents_OnPrefsChangedEventHandler OnPrefsChanged;
        event IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler OnWatchlistRemoved;
        event IMiroliaPrefsEvents_OnWatchlistAddedEventHandler OnWatchlistAdded;
        event IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler OnWatchlistRenamed;
        event IMiroliaPrefsEvents_OnBasketRemovedEventHandler OnBasketRemoved;
        event IMiroliaPrefsEvents_OnBasketAddedEventHandler OnBasketAdded;
        event IMiroliaPrefsEvents_OnBasketRenamedEventHandler OnBasketRenamed;
        event IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler OnFXBoardRemoved;
        event IMiroliaPrefsEvents_OnFXBoardAddedEventHandler OnFXBoardAdded;
        event IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler OnFXBoardRenamed;
        event IMiroliaPrefsEvents_OnChartRemovedEventHandler OnChartRemoved;
        event IMiroliaPrefsEvents_OnChartAddedEventHandler OnChartAdded;
        event IMiroliaPrefsEvents_OnChartRenamedEventHandler OnChartRenamed;
    }

    /// <summary>
    /// Each delegate takes the parameters of the COM method it is named after. The sink helper
    /// calls it with the arguments exactly as the server passed them.
    /// </summary>
    public delegate void IMiroliaPrefsEvents_OnPrefsChangedEventHandler();
    public delegate void IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnWatchlistAddedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler(string a, string b);
    public delegate void IMiroliaPrefsEvents_OnBasketRemovedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnBasketAddedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnBasketRenamedEventHandler(string a, string b);
    public delegate void IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnFXBoardAddedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler(string a, string b);
    public delegate void IMiroliaPrefsEvents_OnChartRemovedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnChartAddedEventHandler(string a);
    public delegate void IMiroliaPrefsEvents_OnChartRenamedEventHandler(string a, string b);

    /// <summary>
    /// The preferences object as COM callers see it: its methods and its events.
    /// </summary>
    [ComImport]
    [Guid("94EDCCFF-7C93-4C7A-B1A1-C01E5872663F")]
    [CoClass(typeof(MiroliaPrefsClass))]
    public interface MiroliaPrefs : IMiroliaPrefs, IMiroliaPrefsEvents_Event
    {
    }

    public partial class MiroliaPrefsClass
    {
        /// <summary>
        /// These events are declared virtual extern, so this declaration has no accessor bodies,
        /// and a derived class may override them.
        /// </summary>
        public virtual extern event IMiroliaPrefsEvents_OnPrefsChangedEventHandler OnPrefsChanged;
        public virtual extern event IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler OnWatchlistRemoved;
        public virtual extern event IMiroliaPrefsEvents_OnWatchlistAddedEventHandler OnWatchlistAdded;
        public virtual extern event IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler OnWatchlistRenamed;
        public virtual extern event IMiroliaPrefsEvents_OnBasketRemovedEventHandler OnBasketRemoved;
        public virtual extern event IMiroliaPrefsEvents_OnBasketAddedEventHandler OnBasketAdded;
        public virtual extern event IMiroliaPrefsEvents_OnBasketRenamedEventHandler OnBasketRenamed;
        public virtual extern event IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler OnFXBoardRemoved;
        public virtual extern event IMiroliaPrefsEvents_OnFXBoardAddedEventHandler OnFXBoardAdded;
        public virtual extern event IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler OnFXBoardRenamed;
        public virtual extern event IMiroliaPrefsEvents_OnChartRemovedEventHandler OnChartRemoved;
        public virtual extern event IMiroliaPrefsEvents_OnChartAddedEventHandler OnChartAdded;
        public virtual extern event IMiroliaPrefsEvents_OnChartRenamedEventHandler OnChartRenamed;
    }

    /// <summary>
    /// Receives the preferences object's COM event calls and forwards each one to the single
    /// delegate stored for it, as IMiroliaComMgrEvents_SinkHelper does for the connection manager.
    /// An event with no delegate stored is dropped. The cookie is kept for Unadvise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMiroliaPrefsEvents_SinkHelper : IMiroliaPrefsEvents
    {
        /// <summary>
        /// The fields are public so the event provider can store a delegate in them and read the
        /// cookie directly, as UnadviseAll does with m_dwCookie.
        /// </summary>
        public IMiroliaPrefsEvents_OnPrefsChangedEventHandler m_OnPrefsChangedDelegate;
        public IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler m_OnWatchlistRemovedDelegate;
        public IMiroliaPrefsEvents_OnWatchlistAddedEventHandler m_OnWatchlistAddedDelegate;
        public IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler m_OnWatchlistRenamedDelegate;
        public IMiroliaPrefsEvents_OnBasketRemovedEventHandler m_OnBasketRemovedDelegate;
        public IMiroliaPrefsEvents_OnBasketAddedEventHandler m_OnBasketAddedDelegate;
        public IMiroliaPrefsEvents_OnBasketRenamedEventHandler m_OnBasketRenamedDelegate;
        public IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler m_OnFXBoardRemovedDelegate;
        public IMiroliaPrefsEvents_OnFXBoardAddedEventHandler m_OnFXBoardAddedDelegate;
        public IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler m_OnFXBoardRenamedDelegate;
        public IMiroliaPrefsEvents_OnChartRemovedEventHandler m_OnChartRemovedDelegate;
        public IMiroliaPrefsEvents_OnChartAddedEventHandler m_OnChartAddedDelegate;
        public IMiroliaPrefsEvents_OnChartRenamedEventHandler m_OnChartRenamedDelegate;
        /// <summary>
        /// UnadviseAll passes this value to Unadvise for this sink. The sink is disconnected only
        /// if it holds the cookie the connection point issued when the sink was advised.
        /// </summary>
        public int m_dwCookie;

        public void OnPrefsChanged()
        {
            if (m_OnPrefsChangedDelegate != null)
            {
                m_OnPrefsChangedDelegate();
            }
        }

        /// <summary>
        /// The sink does no checking, so a null or empty name reaches the handler unchanged.
        /// </summary>
        public void OnWatchlistRemoved(string a)
        {
            if (m_OnWatchlistRemovedDelegate != null)
            {
                m_OnWatchlistRemovedDelegate(a);
            }
        }

        public void OnWatchlistAdded(string a)
        {
            if (m_OnWatchlistAddedDelegate != null)
            {
                m_OnWatchlistAddedDelegate(a);
            }
        }

        /// <summary>
        /// The two strings go to the handler in the order the server sent them. The sink never
        /// compares or checks them, so equal or empty names pass straight through.
        /// </summary>
        public void OnWatchlistRenamed(string a, string b)
        {
            if (m_OnWatchlistRenamedDelegate != null)
            {
                m_OnWatchlistRenamedDelegate(a, b);
            }
        }

        public void OnBasketRemoved(string a)
        {
            if (m_OnBasketRemovedDelegate != null)
            {
                m_OnBasketRemovedDelegate(a);
            }
        }

        public void OnBasketAdded(string a)
        {
            if (m_OnBasketAddedDelegate != null)
            {
                m_OnBasketAddedDelegate(a);
            }
        }

        /// <summary>
        /// Basket renames follow the same rule: both arguments are forwarded in order without any
        /// checks.
        /// </summary>
        public void OnBasketRenamed(string a, string b)
        {
            if (m_OnBasketRenamedDelegate != null)
            {
                m_OnBasketRenamedDelegate(a, b);
            }
        }

        public void OnFXBoardRemoved(string a)
        {
            if (m_OnFXBoardRemovedDelegate != null)
            {
                m_OnFXBoardRemovedDelegate(a);
            }
        }

        public void OnFXBoardAdded(string a)
        {
            if (m_OnFXBoardAddedDelegate != null)
            {
                m_OnFXBoardAddedDelegate(a);
            }
        }

        /// <summary>
        /// FX board renames are forwarded the same way, with the handler receiving a and b as they
        /// arrived.
        /// </summary>
        public void OnFXBoardRenamed(string a, string b)
        {
            if (m_OnFXBoardRenamedDelegate != null)
            {
                m_OnFXBoardRenamedDelegate(a, b);
            }
        }

        public void OnChartRemoved(string a)
        {
            if (m_OnChartRemovedDelegate != null)
            {
                m_OnChartRemovedDelegate(a);
            }
        }

        public void OnChartAdded(string a)
        {
            if (m_OnChartAddedDelegate != null)
            {
                m_OnChartAddedDelegate(a);
            }
        }

        /// <summary>
        /// Chart renames are the last event. They follow the same rule as the other three renames.
        /// </summary>
        public void OnChartRenamed(string a, string b)
        {
            if (m_OnChartRenamedDelegate != null)
            {
                m_OnChartRenamedDelegate(a, b);
            }
        }

        /// <summary>
        /// The constructor is internal, so only this assembly can create sinks, while the class
        /// stays public so COM can call it through IMiroliaPrefsEvents.
        /// </summary>
        internal IMiroliaPrefsEvents_SinkHelper()
        {
        }
    }

    internal sealed partial class IMiroliaPrefsEvents_EventProvider
    {
        /// <summary>
        /// Each explicit event passes its handler to the add_ or remove_ method of the same name.
        /// These events are therefore visible only through IMiroliaPrefsEvents_Event and never on
        /// the provider class itself.
        /// </summary>
        event IMiroliaPrefsEvents_OnPrefsChangedEventHandler IMiroliaPrefsEvents_Event.OnPrefsChanged { add { add_OnPrefsChanged(value); } remove { remove_OnPrefsChanged(value); } }
        event IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler IMiroliaPrefsEvents_Event.OnWatchlistRemoved { add { add_OnWatchlistRemoved(value); } remove { remove_OnWatchlistRemoved(value); } }
        event IMiroliaPrefsEvents_OnWatchlistAddedEventHandler IMiroliaPrefsEvents_Event.OnWatchlistAdded { add { add_OnWatchlistAdded(value); } remove { remove_OnWatchlistAdded(value); } }
        event IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler IMiroliaPrefsEvents_Event.OnWatchlistRenamed { add { add_OnWatchlistRenamed(value); } remove { remove_OnWatchlistRenamed(value); } }
        event IMiroliaPrefsEvents_OnBasketRemovedEventHandler IMiroliaPrefsEvents_Event.OnBasketRemoved { add { add_OnBasketRemoved(value); } remove { remove_OnBasketRemoved(value); } }
        event IMiroliaPrefsEvents_OnBasketAddedEventHandler IMiroliaPrefsEvents_Event.OnBasketAdded { add { add_OnBasketAdded(value); } remove { remove_OnBasketAdded(value); } }
        event IMiroliaPrefsEvents_OnBasketRenamedEventHandler IMiroliaPrefsEvents_Event.OnBasketRenamed { add { add_OnBasketRenamed(value); } remove { remove_OnBasketRenamed(value); } }
        event IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler IMiroliaPrefsEvents_Event.OnFXBoardRemoved { add { add_OnFXBoardRemoved(value); } remove { remove_OnFXBoardRemoved(value); } }
        event IMiroliaPrefsEvents_OnFXBoardAddedEventHandler IMiroliaPrefsEvents_Event.OnFXBoardAdded { add { add_OnFXBoardAdded(value); } remove { remove_OnFXBoardAdded(value); } }
        event IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler IMiroliaPrefsEvents_Event.OnFXBoardRenamed { add { add_OnFXBoardRenamed(value); } remove { remove_OnFXBoardRenamed(value); } }
        event IMiroliaPrefsEvents_OnChartRemovedEventHandler IMiroliaPrefsEvents_Event.OnChartRemoved { add { add_OnChartRemoved(value); } remove { remove_OnChartRemoved(value); } }
        event IMiroliaPrefsEvents_OnChartAddedEventHandler IMiroliaPrefsEvents_Event.OnChartAdded { add { add_OnChartAdded(value); } remove { remove_OnChartAdded(value); } }
        event IMiroliaPrefsEvents_OnChartRenamedEventHandler IMiroliaPrefsEvents_Event.OnChartRenamed { add { add_OnChartRenamed(value); } remove { remove_OnChartRenamed(value); } }

        /// <summary>
        /// Runs when a provider that was never disposed is collected. A finalizer must not throw,
        /// and a server that is already gone can't be unadvised anyway.
        /// </summary>
        ~IMiroliaPrefsEvents_EventProvider()
        {
            // Any exception from UnadviseAll, including a failing Unadvise, is discarded here, so
            // the provider can always be finalized.
            try { this.UnadviseAll(); } catch (System.Exception) { }
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point, which returns
        /// the provider to its state before the first add.
        /// </summary>
        private void UnadviseAll()
        {
            // Locking on the provider lets only one UnadviseAll call walk and clear the sink list
            // at a time.
            lock (this)
            {
                // Null here means no sink is connected or a previous call already finished.
                // Because the connection point is set to null below, calling this again does
                // nothing.
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                // Every sink still in the list is unadvised, whichever events its delegates serve.
                // If one Unadvise throws, the later sinks stay connected and both fields keep
                // their values.
                foreach (IMiroliaPrefsEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    // The cookie stored on the sink is the only thing passed back, so each sink
                    // must hold the cookie it was advised with.
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                // After ReleaseComObject the wrapper's reference is gone. The field is cleared
                // next, so the early return above guards every later call.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                // Clearing the sink list together with the connection point leaves the provider
                // with nothing to unadvise on a later call.
                m_aEventSinkHelpers = null;
            }
        }
    }
}
