/*
 * The event side of the bridges in MelnoRio.cs: the source interfaces seen as .NET events, their
 * handler delegates, and the other halves of the two event providers, which join each event to the
 * provider's add_/remove_ methods and clean up in Finalize.
 */
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EasyStorage.Integration.Desktop.Worker.Optima.Tests")]

namespace MelnoRio
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComEventInterface tells the runtime to serve OnLogoutEvent through
    /// ILogoutEvent_EventProvider when an object sourcing ILogoutEvent is used as this interface.
    /// ComVisible(false) keeps the type out of what COM sees.
    /// </summary>
    [ComEventInterface(typeof(ILogoutEvent), typeof(ILogoutEvent_EventProvider))]
    [ComVisible(false)]
    public interface ILogoutEvent_Event
    {
        event ILogoutEvent_OnLogoutEventEventHandler OnLogoutEvent;
    }

    /// <summary>
    /// Dispatch-only, so the server invokes these methods through IDispatch. Each one matches a
    /// delegate below and an event of _ICollectionEvents_Event.
    /// </summary>
    [ComImport]
    [Guid("BC335D49-856C-4D6C-8748-6CE062F6B821")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICollectionEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, with no HRESULT translation.
        /// </summary>
        [PreserveSig]
        void UpdateCollection();
        /// <summary>
        /// operationOrDoc arrives as IDispatch, so handlers get a plain object and must cast it.
        /// </summary>
        [PreserveSig]
        void ObjectDeleted([MarshalAs(UnmanagedType.IDispatch)] object operationOrDoc);
        [PreserveSig]
        void ObjectAdded([MarshalAs(UnmanagedType.IDispatch)] object operationOrDoc);
    }

    [ComVisible(false)]
    public delegate void _ICollectionEvents_UpdateCollectionEventHandler();

    [ComVisible(false)]
    public delegate void _ICollectionEvents_ObjectDeletedEventHandler([MarshalAs(UnmanagedType.IDispatch)] object operationOrDoc);

    [ComVisible(false)]
    public delegate void _ICollectionEvents_ObjectAddedEventHandler([MarshalAs(UnmanagedType.IDispatch)] object operationOrDoc);

    /// <summary>
    /// The same pattern as ILogoutEvent_Event: the runtime routes the three events to
    /// _ICollectionEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_ICollectionEvents), typeof(_ICollectionEvents_EventProvider))]
    [ComVisible(false)]
    public interface _ICollectionEvents_Event
    {
        event _ICollectionEvents_UpdateCollectionEventHandler UpdateCollection;
        event _ICollectionEvents_ObjectDeletedEventHandler ObjectDeleted;
        event _ICollectionEvents_ObjectAddedEventHandler ObjectAdded;
    }

    /// <summary>
    /// RensaTo._IProgressEvents as sourced by the session class; no provider for it is in this
    /// library, so it has no events.
    /// </summary>
    [ComVisible(false)]
    public interface _IProgressEvents_Event
    {
    }

    /// <summary>
    /// Each string argument of these progress delegates is marshaled as a BSTR.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedEventHandler([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageEventHandler(RensaTo.ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);

    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageIdEventHandler(RensaTo.ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    /// <summary>
    /// The only delegate here that has a result: the handler returns an int for the iPercentage it
    /// was given.
    /// </summary>
    [ComVisible(false)]
    public delegate int _IProgressEvents_ProgressEventHandler(int iPercentage);

    [ComVisible(false)]
    public delegate void _IProgressEvents_SetOptionEventHandler(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);

    internal sealed partial class ILogoutEvent_EventProvider
    {
        /// <summary>
        /// The explicit event routes += and -= on ILogoutEvent_Event to the provider's
        /// add_OnLogoutEvent and remove_OnLogoutEvent methods.
        /// </summary>
        event ILogoutEvent_OnLogoutEventEventHandler ILogoutEvent_Event.OnLogoutEvent
        {
            add { this.add_OnLogoutEvent(value); }
            remove { this.remove_OnLogoutEvent(value); }
        }

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point. A source that is
        /// already gone makes these calls fail; that is ignored, since cleanup must not throw.
        /// </summary>
        void Finalize()
        {
            // Locking on the provider makes concurrent calls run one at a time. The second call
            // finds the fields cleared and returns at the null check.
            lock (this)
            {
                // Null here is the finished state this method leaves behind, so a repeated call
                // does nothing.
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (ILogoutEvent_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers)
                    {
                        // Each sink helper holds the cookie its sink was registered under, and
                        // Unadvise with that cookie detaches that sink from the source.
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    // Releases the wrapper's reference to the connection point once every sink has
                    // been detached.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
                // Cleared after the try whether it finished or threw, so the provider always ends
                // in the null state that later calls check for.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

    internal sealed partial class _ICollectionEvents_EventProvider
    {
        /// <summary>
        /// Each of the three explicit events forwards to its own add_/remove_ pair on the provider.
        /// </summary>
        event _ICollectionEvents_UpdateCollectionEventHandler _ICollectionEvents_Event.UpdateCollection
        {
            add { this.add_UpdateCollection(value); }
            remove { this.remove_UpdateCollection(value); }
        }

        event _ICollectionEvents_ObjectDeletedEventHandler _ICollectionEvents_Event.ObjectDeleted
        {
            add { this.add_ObjectDeleted(value); }
            remove { this.remove_ObjectDeleted(value); }
        }

        event _ICollectionEvents_ObjectAddedEventHandler _ICollectionEvents_Event.ObjectAdded
        {
            add { this.add_ObjectAdded(value); }
            remove { this.remove_ObjectAdded(value); }
        }

        /// <summary>
        /// Unadvises every sink of the three events and releases the shared connection point;
        /// failures of a source that is already gone are ignored.
        /// </summary>
        void Finalize()
        {
            // Same locking and null check as the logout provider, so repeated or concurrent calls
            // clean up only once.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    // One loop over the common list unadvises the sinks of all three events.
                    foreach (_ICollectionEvents_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
                // Cleared even after a failure above.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
