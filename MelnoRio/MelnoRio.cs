/*
 * Bridges COM connection-point events to .NET delegates for three event interfaces: logout,
 * collection changes and progress reports. For each interface, a sink helper implements the COM
 * callback interface and forwards every call to the delegate it holds. An event provider is built
 * from an object that exposes connection points. It creates one sink per attached handler,
 * registers that sink with Advise and keeps it in a list together with its cookie. Detaching a
 * handler finds its sink and calls Unadvise. When the last sink is gone, the provider releases the
 * connection point, so the next attach looks it up again.
 */
namespace MelnoRio {
    
    
    /// <summary>
    /// Receives the logout callback from the COM source and passes it to the delegate set by the
    /// provider. ClassInterfaceType.None exposes only the implemented interface to COM, and FHidden
    /// hides the type from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ILogoutEvent_SinkHelper : ILogoutEvent {
        
        /// <summary>
        /// Stays null until the provider assigns it after Advise returns, so a callback that
        /// arrives in between is dropped by the null check.
        /// </summary>
        public ILogoutEvent_OnLogoutEventEventHandler m_OnLogoutEventDelegate;
        
        /// <summary>
        /// Cookie returned by Advise; remove passes it to Unadvise to disconnect exactly this sink
        /// and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source; does nothing when no handler is set.
        /// </summary>
        public void OnLogoutEvent() {
            if ((this.m_OnLogoutEventDelegate != null)) {
                this.m_OnLogoutEventDelegate();
            }
        }
        
        /// <summary>
        /// Internal, so only the providers in this assembly create sinks; the fields start empty
        /// and are filled during attach.
        /// </summary>
        internal ILogoutEvent_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnLogoutEventDelegate = null;
        }
    }
    
    internal sealed partial class ILogoutEvent_EventProvider : ILogoutEvent_Event, System.IDisposable {
        
        /// <summary>
        /// Set from the constructor's argument; the cast throws InvalidCastException if that object
        /// does not implement IConnectionPointContainer.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per attached handler, in attach order. It is null before the first attach and
        /// again after the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet looked up or already released; add checks it to decide whether to
        /// call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the IID built from the byte array and starts an empty
        /// sink list. An error HRESULT from FindConnectionPoint surfaces as an exception, and in
        /// that case both fields stay unchanged.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid IID_ILogoutEvent = new System.Guid(new byte[] { 95, 82, 49, 199, 194, 244, 66, 76, 181, 194, 176, 70, 218, 88, 224, 143});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_ILogoutEvent, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each attach makes its own sink and its own Advise connection, so attaching the same
        /// handler twice gives two sinks and two calls per event.
        /// </summary>
        public void add_OnLogoutEvent(ILogoutEvent_OnLogoutEventEventHandler value) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    // Runs on the first attach, and again after the last handler was removed,
                    // because removal nulls the connection point.
                    this.Init();
                }
                ILogoutEvent_SinkHelper eventSinkHelper = new ILogoutEvent_SinkHelper();
                int cookie = 0;
                // If Advise throws, the new sink is never stored and the list stays as it was.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLogoutEventDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Scans for the first sink whose handler equals value, using delegate equality (same
        /// target and method). Only that sink is removed, so a handler attached twice needs two
        /// removals. Unknown handlers, and calls made before any attach, leave everything
        /// unchanged.
        /// </summary>
        public void remove_OnLogoutEvent(ILogoutEvent_OnLogoutEventEventHandler value) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < numEventSinkHelpers)) {
                        do {
                            ILogoutEvent_SinkHelper eventSinkHelper = ((ILogoutEvent_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnLogoutEventDelegate != null) 
                                        && (eventSinkHelper.m_OnLogoutEventDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // numEventSinkHelpers holds the count before RemoveAt, so 1 means
                                // the list is now empty. For example, with 3 sinks the loop stops
                                // here and keeps the connection point.
                                if ((numEventSinkHelpers > 1)) {
                                    break;
                                }
                                // The last sink is gone: this releases the runtime wrapper of the
                                // connection point and clears both fields, so the next add calls
                                // Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }index = (index + 1);
                        }
                        while ((index < numEventSinkHelpers));
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first handler is attached.
        /// </summary>
        public ILogoutEvent_EventProvider(object objectWithConnectionPoints) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
        }
        
        /// <summary>
        /// Calls Finalize directly, then SuppressFinalize so the garbage collector does not run the
        /// finalizer a second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Has three delegate slots, but each sink is created for a single handler. The other two slots
    /// stay null, and their callbacks are ignored on that sink.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICollectionEvents_SinkHelper : _ICollectionEvents {
        
        public _ICollectionEvents_UpdateCollectionEventHandler m_UpdateCollectionDelegate;
        
        public _ICollectionEvents_ObjectDeletedEventHandler m_ObjectDeletedDelegate;
        
        public _ICollectionEvents_ObjectAddedEventHandler m_ObjectAddedDelegate;
        
        /// <summary>
        /// Cookie from Advise, used by every remove method to Unadvise this sink.
        /// </summary>
        public int m_dwCookie;
        
        public void UpdateCollection() {
            if ((this.m_UpdateCollectionDelegate != null)) {
                this.m_UpdateCollectionDelegate();
            }
        }
        
        /// <summary>
        /// operationOrDoc is handed on as a plain object; its runtime type is whatever the COM
        /// source sends.
        /// </summary>
        public void ObjectDeleted(object operationOrDoc) {
            if ((this.m_ObjectDeletedDelegate != null)) {
                this.m_ObjectDeletedDelegate(operationOrDoc);
            }
        }
        
        public void ObjectAdded(object operationOrDoc) {
            if ((this.m_ObjectAddedDelegate != null)) {
                this.m_ObjectAddedDelegate(operationOrDoc);
            }
        }
        
        internal _ICollectionEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_UpdateCollectionDelegate = null;
            this.m_ObjectDeletedDelegate = null;
            this.m_ObjectAddedDelegate = null;
        }
    }
    
    internal sealed partial class _ICollectionEvents_EventProvider : _ICollectionEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Cast in the constructor; an object without connection points makes the constructor
        /// throw.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds sinks for all three collection events in one list, so counts and indexes mix
        /// UpdateCollection, ObjectDeleted and ObjectAdded sinks.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by all three events; one lookup serves every add method.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The IID of the collection events interface, given as 16 bytes in the order
            // System.Guid's byte-array constructor expects.
            System.Guid IID__ICollectionEvents = new System.Guid(new byte[] { 
                    73, 
                    93, 
                    51, 
                    188, 
                    108, 
                    133, 
                    108, 
                    77, 
                    135, 
                    72, 
                    108, 
                    224, 
                    98, 
                    246, 
                    184, 
                    33});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__ICollectionEvents, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each of the three add methods creates a separate sink and Advise connection, even though
        /// they share one connection point.
        /// </summary>
        public void add_UpdateCollection(_ICollectionEvents_UpdateCollectionEventHandler value) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICollectionEvents_SinkHelper eventSinkHelper = new _ICollectionEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_UpdateCollectionDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Only sinks whose UpdateCollection slot equals value can match; sinks made by the other
        /// add methods have this slot null and are skipped.
        /// </summary>
        public void remove_UpdateCollection(_ICollectionEvents_UpdateCollectionEventHandler value) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < numEventSinkHelpers)) {
                        do {
                            _ICollectionEvents_SinkHelper eventSinkHelper = ((_ICollectionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_UpdateCollectionDelegate != null) 
                                        && (eventSinkHelper.m_UpdateCollectionDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The count covers sinks of all three events, so removing the last
                                // UpdateCollection handler keeps the connection point while
                                // ObjectDeleted or ObjectAdded sinks remain.
                                if ((numEventSinkHelpers > 1)) {
                                    break;
                                }
                                // Reached only when this was the only sink of any kind; after
                                // this, any add calls Init and looks the point up again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }index = (index + 1);
                        }
                        while ((index < numEventSinkHelpers));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps as add_UpdateCollection, but the handler goes in the ObjectDeleted slot, so
        /// only ObjectDeleted callbacks reach it.
        /// </summary>
        public void add_ObjectDeleted(_ICollectionEvents_ObjectDeletedEventHandler value) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICollectionEvents_SinkHelper eventSinkHelper = new _ICollectionEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ObjectDeletedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Matches on the ObjectDeleted slot only; the first equal handler is unadvised and the
        /// rest of the list is left in place.
        /// </summary>
        public void remove_ObjectDeleted(_ICollectionEvents_ObjectDeletedEventHandler value) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < numEventSinkHelpers)) {
                        do {
                            _ICollectionEvents_SinkHelper eventSinkHelper = ((_ICollectionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ObjectDeletedDelegate != null) 
                                        && (eventSinkHelper.m_ObjectDeletedDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // For example, with one ObjectAdded sink and one ObjectDeleted
                                // sink, the count here is 2, so the connection point stays for the
                                // ObjectAdded handler.
                                if ((numEventSinkHelpers > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }index = (index + 1);
                        }
                        while ((index < numEventSinkHelpers));
                    }
                }
            }
        }
        
        /// <summary>
        /// Same steps again with the ObjectAdded slot; a new sink is made even if the same target
        /// already listens to other events.
        /// </summary>
        public void add_ObjectAdded(_ICollectionEvents_ObjectAddedEventHandler value) {
            lock(this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICollectionEvents_SinkHelper eventSinkHelper = new _ICollectionEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ObjectAddedDelegate = value;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        
        /// <summary>
        /// Matches on the ObjectAdded slot only, so a sink made for another event is never removed
        /// here.
        /// </summary>
        public void remove_ObjectAdded(_ICollectionEvents_ObjectAddedEventHandler value) {
            lock(this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int numEventSinkHelpers = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < numEventSinkHelpers)) {
                        do {
                            _ICollectionEvents_SinkHelper eventSinkHelper = ((_ICollectionEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_ObjectAddedDelegate != null) 
                                        && (eventSinkHelper.m_ObjectAddedDelegate.Equals(value) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // A count of 1 here means the list is now empty, and the
                                // connection point is released below.
                                if ((numEventSinkHelpers > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }index = (index + 1);
                        }
                        while ((index < numEventSinkHelpers));
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; Init runs lazily on the first add of any of the three events.
        /// </summary>
        public _ICollectionEvents_EventProvider(object objectWithConnectionPoints) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
        }
        
        /// <summary>
        /// Calls Finalize directly, then suppresses the finalizer so it runs once.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Holds ten delegate slots, one per progress callback. The Id variants carry an int id next to
    /// the action text or message, and each callback does nothing when its slot is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IProgressEvents_SinkHelper : RensaTo._IProgressEvents {
        
        public _IProgressEvents_WillActionEventHandler m_WillActionDelegate;
        
        public _IProgressEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;
        
        public _IProgressEvents_ActionFailedEventHandler m_ActionFailedDelegate;
        
        public _IProgressEvents_SendMessageEventHandler m_SendMessageDelegate;
        
        public _IProgressEvents_WillActionIdEventHandler m_WillActionIdDelegate;
        
        public _IProgressEvents_ActionCompletedIdEventHandler m_ActionCompletedIdDelegate;
        
        public _IProgressEvents_ActionFailedIdEventHandler m_ActionFailedIdDelegate;
        
        public _IProgressEvents_SendMessageIdEventHandler m_SendMessageIdDelegate;
        
        public _IProgressEvents_ProgressEventHandler m_ProgressDelegate;
        
        public _IProgressEvents_SetOptionEventHandler m_SetOptionDelegate;
        
        /// <summary>
        /// Cookie from Advise, kept with the sink for Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        public void WillAction(string act) {
            if ((this.m_WillActionDelegate != null)) {
                this.m_WillActionDelegate(act);
            }
        }
        
        public void ActionCompleted(string act) {
            if ((this.m_ActionCompletedDelegate != null)) {
                this.m_ActionCompletedDelegate(act);
            }
        }
        
        public void ActionFailed(string act) {
            if ((this.m_ActionFailedDelegate != null)) {
                this.m_ActionFailedDelegate(act);
            }
        }
        
        /// <summary>
        /// The flags value is passed through unchanged; no bits are read or checked here.
        /// </summary>
        public void SendMessage(RensaTo.ProgressMessageFlagsEnum flags, string str) {
            if ((this.m_SendMessageDelegate != null)) {
                this.m_SendMessageDelegate(flags, str);
            }
        }
        
        public void WillActionId(int id, string act) {
            if ((this.m_WillActionIdDelegate != null)) {
                this.m_WillActionIdDelegate(id, act);
            }
        }
        
        public void ActionCompletedId(int id, string act) {
            if ((this.m_ActionCompletedIdDelegate != null)) {
                this.m_ActionCompletedIdDelegate(id, act);
            }
        }
        
        public void ActionFailedId(int id, string act) {
            if ((this.m_ActionFailedIdDelegate != null)) {
                this.m_ActionFailedIdDelegate(id, act);
            }
        }
        
        /// <summary>
        /// The arguments keep the COM order (flags, id, text) when passed to the delegate.
        /// </summary>
        public void SendMessageId(RensaTo.ProgressMessageFlagsEnum flags, int id, string str) {
            if ((this.m_SendMessageIdDelegate != null)) {
                this.m_SendMessageIdDelegate(flags, id, str);
            }
        }
        
        /// <summary>
        /// The only callback with a result: the handler's return value goes back to the COM source,
        /// or 0 when no handler is set.
        /// </summary>
        public int Progress(int percent) {
            if ((this.m_ProgressDelegate != null)) {
                return this.m_ProgressDelegate(percent);
            }
            else {
                return 0;
            }
        }
        
        /// <summary>
        /// optId and value go straight to the handler; this sink does not check either of them.
        /// </summary>
        public void SetOption(int optId, string value) {
            if ((this.m_SetOptionDelegate != null)) {
                this.m_SetOptionDelegate(optId, value);
            }
        }
        
        /// <summary>
        /// All ten slots start null; the code that creates the sink fills whichever slot it needs.
        /// </summary>
        internal _IProgressEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_WillActionDelegate = null;
            this.m_ActionCompletedDelegate = null;
            this.m_ActionFailedDelegate = null;
            this.m_SendMessageDelegate = null;
            this.m_WillActionIdDelegate = null;
            this.m_ActionCompletedIdDelegate = null;
            this.m_ActionFailedIdDelegate = null;
            this.m_SendMessageIdDelegate = null;
            this.m_ProgressDelegate = null;
            this.m_SetOptionDelegate = null;
        }
    }
}
