namespace TelleRo {
    
    
    /// <summary>
    /// This class is responsible for handling the IMiroliaPrefsEvents.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("TlbImp", "10.0.30319.1")]
    internal sealed partial class IMiroliaPrefsEvents_EventProvider : IMiroliaPrefsEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Used to track connections to the connection point
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Used to track connections to the connection point
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Stores the connection point instance for the IMiroliaPrefsEvents
        /// interface.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// This function is called each time the object has to establish itself as the
        /// receiver of IMiroliaPrefsEvents events.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid = new System.Guid(new byte[] {
                        30,
                        68,
                        143,
                        34,
                        205,
                        111,
                        22,
                        71,
                        173,
                        130,
                        74,
                        219,
                        6,
                        205,
                        138,
                        18});
            // Find the connection point for this interface
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnPrefsChanged(IMiroliaPrefsEvents_OnPrefsChangedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnPrefsChangedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnPrefsChanged(IMiroliaPrefsEvents_OnPrefsChangedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnPrefsChangedDelegate != null) 
                                        && sinkHelper.m_OnPrefsChangedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnWatchlistRemoved(IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnWatchlistRemovedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnWatchlistRemoved(IMiroliaPrefsEvents_OnWatchlistRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnWatchlistRemovedDelegate != null) 
                                        && sinkHelper.m_OnWatchlistRemovedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnWatchlistAdded(IMiroliaPrefsEvents_OnWatchlistAddedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnWatchlistAddedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnWatchlistAdded(IMiroliaPrefsEvents_OnWatchlistAddedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnWatchlistAddedDelegate != null) 
                                        && sinkHelper.m_OnWatchlistAddedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnWatchlistRenamed(IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnWatchlistRenamedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnWatchlistRenamed(IMiroliaPrefsEvents_OnWatchlistRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnWatchlistRenamedDelegate != null) 
                                        && sinkHelper.m_OnWatchlistRenamedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnBasketRemoved(IMiroliaPrefsEvents_OnBasketRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnBasketRemovedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnBasketRemoved(IMiroliaPrefsEvents_OnBasketRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnBasketRemovedDelegate != null) 
                                        && sinkHelper.m_OnBasketRemovedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnBasketAdded(IMiroliaPrefsEvents_OnBasketAddedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnBasketAddedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnBasketAdded(IMiroliaPrefsEvents_OnBasketAddedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnBasketAddedDelegate != null) 
                                        && sinkHelper.m_OnBasketAddedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnBasketRenamed(IMiroliaPrefsEvents_OnBasketRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnBasketRenamedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnBasketRenamed(IMiroliaPrefsEvents_OnBasketRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnBasketRenamedDelegate != null) 
                                        && sinkHelper.m_OnBasketRenamedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnFXBoardRemoved(IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnFXBoardRemovedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnFXBoardRemoved(IMiroliaPrefsEvents_OnFXBoardRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnFXBoardRemovedDelegate != null) 
                                        && sinkHelper.m_OnFXBoardRemovedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnFXBoardAdded(IMiroliaPrefsEvents_OnFXBoardAddedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnFXBoardAddedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnFXBoardAdded(IMiroliaPrefsEvents_OnFXBoardAddedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnFXBoardAddedDelegate != null) 
                                        && sinkHelper.m_OnFXBoardAddedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnFXBoardRenamed(IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnFXBoardRenamedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnFXBoardRenamed(IMiroliaPrefsEvents_OnFXBoardRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnFXBoardRenamedDelegate != null) 
                                        && sinkHelper.m_OnFXBoardRenamedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnChartRemoved(IMiroliaPrefsEvents_OnChartRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnChartRemovedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnChartRemoved(IMiroliaPrefsEvents_OnChartRemovedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnChartRemovedDelegate != null) 
                                        && sinkHelper.m_OnChartRemovedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnChartAdded(IMiroliaPrefsEvents_OnChartAddedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnChartAddedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnChartAdded(IMiroliaPrefsEvents_OnChartAddedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnChartAddedDelegate != null) 
                                        && sinkHelper.m_OnChartAddedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public void add_OnChartRenamed(IMiroliaPrefsEvents_OnChartRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IMiroliaPrefsEvents_SinkHelper newSink = new IMiroliaPrefsEvents_SinkHelper();
                int eventCookie = 0;
                this.m_ConnectionPoint.Advise(newSink, out eventCookie);
                newSink.m_dwCookie = eventCookie;
                newSink.m_OnChartRenamedDelegate = obj;
                this.m_aEventSinkHelpers.Add(newSink);
            }
        }
        
        public void remove_OnChartRenamed(IMiroliaPrefsEvents_OnChartRenamedEventHandler obj) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int eventSinkCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1)) {
                        IMiroliaPrefsEvents_SinkHelper sinkHelper = ((IMiroliaPrefsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_OnChartRenamedDelegate != null) 
                                        && sinkHelper.m_OnChartRenamedDelegate.Equals(obj))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventSinkCount > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public IMiroliaPrefsEvents_EventProvider(object pointContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pointContainer));
        }
        
        /// <summary>
        /// Clean up all the resources: unadvise every sink and release the connection point.
        /// </summary>
        public void Dispose() {
            this.UnadviseAll();
            System.GC.SuppressFinalize(this);
        }
    }
}
