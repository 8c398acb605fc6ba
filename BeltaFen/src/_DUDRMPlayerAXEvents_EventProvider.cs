/*
 * Bridges a COM object's outgoing event interface to .NET delegates through the COM
 * connection-point protocol. The constructor keeps the COM object as a connection-point container.
 * The first add call runs Init, which looks up one connection point by interface ID and creates
 * the sink list. Each add call creates a new sink helper holding one delegate, advises it on the
 * connection point and stores the returned cookie. Each remove call finds the first sink whose
 * matching delegate equals the handler and unadvises it by that cookie; when the last sink goes it
 * releases the connection point, so a later add reconnects. All add and remove methods lock on the
 * provider instance, so the list and connection point change one caller at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Collections;

namespace BeltaFen
{
    [System.Runtime.InteropServices.ComVisible(false)]
    internal sealed partial class _DUDRMPlayerAXEvents_EventProvider : _DUDRMPlayerAXEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. Init asks it for the connection point
        /// each time the provider reconnects, so it outlives any single connection.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised sink helpers, one per add call, in add order. It is null before the
        /// first add and again after the last sink is removed. It is always created and nulled
        /// together with m_ConnectionPoint.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point that sinks are advised on. Null means not connected, and every add
        /// method tests it to decide whether Init must run first.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;
        /// <summary>
        ///     Called from the add methods, does the work of connecting
        ///     to the connection point container provided by the event provider
        /// </summary>
        private void Init()
        {

            // Interface ID of the outgoing event interface that is looked up on the container. The
            // bytes are read in the order of the System.Guid byte-array constructor, so reordering
            // them changes the ID asked for.
            Guid g = new System.Guid(new byte[] { 0xd9, 0x1f, 0x83, 0x90, 0xfd, 0xb7, 0x5b, 0x46, 0xbb, 0x87, 0x33, 0xbe, 0x64, 0x8c, 0x50, 0x0a });

            // The out argument writes straight into the field. After this call m_ConnectionPoint
            // is set, so later add calls skip Init until the last remove clears it.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);

            // Init runs only while m_ConnectionPoint is null, and the remove methods null the list
            // at the same moment, so replacing the list here drops no advised sink.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink, even for a handler already added. Adding the same
        /// handler twice therefore makes two sinks, and two remove calls are needed to detach both.
        /// </summary>
        public void add_MIMEVELClientPlayFinished(_DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler handler)
        {
            // Locks on the provider itself. Every add and remove method takes this same lock, so
            // Init, Advise and the list update act as one step toward other callers.
            System.Threading.Monitor.Enter(this);
            try
            {
                // True on the first subscription, and again on the first one after the last remove
                // released the connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // One sink per handler. A sink is never shared between handlers or events.
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // Advise hands the sink to the COM object and returns a cookie that identifies
                // this one connection. Unadvise later needs exactly this value.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                // Only this event's field is set, so this sink matches only
                // remove_MIMEVELClientPlayFinished.
                eventSink.m_MIMEVELClientPlayFinishedDelegate = handler;
                // The sink is listed only after Advise returns. If Advise throws, nothing is
                // added, and the finally block still releases the lock.
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // Placed in finally so the lock is released even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Scans the sinks in add order and detaches only the first whose play-finished delegate
        /// equals handler. Delegate equality compares target and method, so a handler built from
        /// the same method and target as one passed to add matches it.
        /// </summary>
        public void remove_MIMEVELClientPlayFinished(_DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null means no sink is advised: either nothing was added or the last sink was
                // removed. Returning here also keeps the code away from a null connection point.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // The count is taken before any removal. The loop breaks right after RemoveAt, so
                // this stale bound never indexes the shortened list.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // The null test comes first, so sinks whose field for this event is null are
                    // passed over without calling Equals.
                    if (eventSink.m_MIMEVELClientPlayFinishedDelegate != null && eventSink.m_MIMEVELClientPlayFinishedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Ends only this sink's connection, using the cookie the add call stored.
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Count is the size before RemoveAt, so 1 means the list is now empty.
                        // Example: with two sinks, count is 2 and the connection point is kept;
                        // removing the remaining sink later gives count 1, and the point is
                        // released.
                        if (count <= 1)
                        {
                            // Drops the runtime wrapper's reference to the connection point. The
                            // field is nulled next, so no later call uses the released wrapper,
                            // and the next add runs Init to get a fresh one.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Nulling the list makes later removes return early instead of
                            // scanning, and it matches the state Init expects.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                // The lock is released in finally, including when Unadvise or ReleaseComObject
                // throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same pattern as add_MIMEVELClientPlayFinished. This sink fills only the play-state
        /// delegate, so only remove_MIMEVELClientPlayStateChange can detach it.
        /// </summary>
        public void add_MIMEVELClientPlayStateChange(_DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler handler)
        {
            // Shares the provider-wide lock with every other add and remove method.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs only here in the not-connected state, so an existing list with sinks
                // for other events is kept.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // The returned cookie is stored on the sink at once; it is the only key Unadvise
                // accepts for this connection.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientPlayStateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first play-state sink whose delegate equals handler. An unmatched handler
        /// leaves the list and connection point unchanged.
        /// </summary>
        public void remove_MIMEVELClientPlayStateChange(_DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Covers removal before any add and removal after the last sink was detached.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // Snapshot of the size before removal. It decides both the loop bound and, below,
                // whether this removal empties the list.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Sinks made by other add methods keep this field null and are skipped.
                    if (eventSink.m_MIMEVELClientPlayStateChangeDelegate != null && eventSink.m_MIMEVELClientPlayStateChangeDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // True only when this sink was the last one listed, counting sinks for
                        // every event and not just play-state ones.
                        if (count <= 1)
                        {
                            // Releases the connection point only once no sink at all remains, so
                            // sinks for other events keep working after this removal.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same connect-on-demand pattern. The buffer-state delegate is the only one set on the new
        /// sink.
        /// </summary>
        public void add_MIMEVELClientBufferStateChange(_DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A prior full teardown left this null, so subscribing again reconnects through
                // the stored container.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // If the COM object refuses the sink, Advise throws before the list changes.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientBufferStateChangeDelegate = handler;
                // Listed in add order, so among equal handlers the earliest added is removed
                // first.
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one buffer-state subscription per call. Repeated calls remove matching sinks in
        /// the order they were added.
        /// </summary>
        public void remove_MIMEVELClientBufferStateChange(_DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // An empty provider ignores the call rather than throwing.
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Matches only the buffer-state field, so the same delegate subscribed to
                    // another event is not affected.
                    if (eventSink.m_MIMEVELClientBufferStateChangeDelegate != null && eventSink.m_MIMEVELClientBufferStateChangeDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Example: three sinks for mixed events gives count 3, and the connection
                        // point stays after this removal.
                        if (count <= 1)
                        {
                            // After this, the connection point and list are both null, the same
                            // state as a freshly constructed provider.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Connects on demand and advises a sink carrying only the mouse-move delegate.
        /// </summary>
        public void add_MIMEVELClientMouseMove(_DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Checks the connection point, not the list, because the two are always set and
                // cleared together.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // The sink itself is what the COM object calls back on this connection.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientMouseMoveDelegate = handler;
                // Every advised sink is listed, so the last removal can tell when no connection
                // remains.
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first mouse-move sink equal to handler; the search stops at the first
        /// match.
        /// </summary>
        public void remove_MIMEVELClientMouseMove(_DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Returns before any COM call when nothing is connected.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // The loop runs at most once past a match, because it breaks right after removing.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSink.m_MIMEVELClientMouseMoveDelegate != null && eventSink.m_MIMEVELClientMouseMoveDelegate.Equals(handler))
                    {
                        // The sink leaves the list before its connection ends. The cookie is still
                        // read from the local eventSink reference.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Example: a single remaining mouse-move sink gives count 1, and the
                        // provider disconnects fully.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a sink whose only delegate is the left-button-down one.
        /// </summary>
        public void add_MIMEVELClientLButtonDown(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Reconnects through the stored container when no connection point is held.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                // Stored so remove_MIMEVELClientLButtonDown can end exactly this connection.
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientLButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds the first left-button-down sink equal to handler and unadvises it by its cookie.
        /// </summary>
        public void remove_MIMEVELClientLButtonDown(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null list means disconnected; a remove here has nothing to do.
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Equals on a delegate compares type, target and method. A separately created
                    // delegate for the same method and object therefore matches.
                    if (eventSink.m_MIMEVELClientLButtonDownDelegate != null && eventSink.m_MIMEVELClientLButtonDownDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // The pre-removal size decides whether the connection point is released as
                        // well.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same pattern, carrying only the double-click delegate on the new sink.
        /// </summary>
        public void add_MIMEVELClientLButtonDblClk(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Only the first subscriber, or the first after full teardown, pays for the
                // FindConnectionPoint call.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // Advise runs under the lock, so a concurrent remove cannot release the connection
                // point while this call uses it.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientLButtonDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes a single double-click subscription. Other sinks stay advised.
        /// </summary>
        public void remove_MIMEVELClientLButtonDblClk(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                // Iterates by index, so position order equals add order.
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSink.m_MIMEVELClientLButtonDblClkDelegate != null && eventSink.m_MIMEVELClientLButtonDblClkDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The connection point is still held here, because release happens only
                        // after Unadvise and only on the last sink.
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a sink carrying only the hover delegate.
        /// </summary>
        public void add_MIMEVELClientMouseHover(_DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // After teardown this is null again, and Init also builds a new empty list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                // Other delegate fields on this sink stay null, which is what the remove methods
                // test.
                eventSink.m_MIMEVELClientMouseHoverDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first hover sink equal to handler. The provider stays connected while other
        /// sinks remain.
        /// </summary>
        public void remove_MIMEVELClientMouseHover(_DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Null hover field marks a sink made by a different add method.
                    if (eventSink.m_MIMEVELClientMouseHoverDelegate != null && eventSink.m_MIMEVELClientMouseHoverDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Example: sinks for hover and mouse-leave give count 2 when the hover one
                        // goes, so the point stays for mouse-leave.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a sink carrying only the mouse-leave delegate.
        /// </summary>
        public void add_MIMEVELClientMouseLeave(_DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connection state is shared by every event, so the point found for an earlier
                // event is reused here.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                // The handler is attached only after Advise succeeds, on the sink now listed
                // below.
                eventSink.m_MIMEVELClientMouseLeaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first mouse-leave sink equal to handler. Duplicates need one call each.
        /// </summary>
        public void remove_MIMEVELClientMouseLeave(_DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing connected means nothing to unadvise.
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSink.m_MIMEVELClientMouseLeaveDelegate != null && eventSink.m_MIMEVELClientMouseLeaveDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // Ends this sink's connection before the possible release of the point
                        // below.
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            // Releasing before nulling means the field never points at a wrapper
                            // whose reference was already given up by this provider.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a new sink carrying only the MIMEVELEvent delegate.
        /// </summary>
        public void add_MIMEVELClientMIMEVELEvent(_DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler handler)
        {
            // Takes the provider-wide lock before testing connection state.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // The cookie from Advise is kept with its sink for the matching remove.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_MIMEVELClientMIMEVELEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first MIMEVELEvent sink equal to handler. An unknown handler changes nothing.
        /// </summary>
        public void remove_MIMEVELClientMIMEVELEvent(_DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler handler)
        {
            // Uses the same lock as the add methods, so the scan never sees a half-built sink.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    if (eventSink.m_MIMEVELClientMIMEVELEventDelegate != null && eventSink.m_MIMEVELClientMIMEVELEventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // The last listed sink of any kind triggers full teardown.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a sink carrying only the download-state delegate.
        /// </summary>
        public void add_UDRMUGDownState(_DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                // Each subscription gets its own cookie, even for an identical handler.
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                eventSink.m_UDRMUGDownStateDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first download-state sink equal to handler.
        /// </summary>
        public void remove_UDRMUGDownState(_DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Only sinks made by add_UDRMUGDownState have this field set.
                    if (eventSink.m_UDRMUGDownStateDelegate != null && eventSink.m_UDRMUGDownStateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // A count of 1 before removal means the list is now empty.
                        if (count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Advises a sink carrying only the download-progress delegate.
        /// </summary>
        public void add_UDRMUGDownloadProgress(_DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects lazily, the same as every other add method.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DUDRMPlayerAXEvents_SinkHelper eventSink = new _DUDRMPlayerAXEvents_SinkHelper();
                Int32 nCookie;
                this.m_ConnectionPoint.Advise(eventSink, out nCookie);
                eventSink.m_dwCookie = nCookie;
                // The handler and cookie together let the remove method find and end this
                // connection.
                eventSink.m_UDRMUGDownloadProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Detaches the first download-progress sink equal to handler and disconnects fully if it
        /// was the last sink.
        /// </summary>
        public void remove_UDRMUGDownloadProgress(_DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; ++index)
                {
                    _DUDRMPlayerAXEvents_SinkHelper eventSink = (_DUDRMPlayerAXEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                    // Null test first, then delegate equality against handler.
                    if (eventSink.m_UDRMUGDownloadProgressDelegate != null && eventSink.m_UDRMUGDownloadProgressDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            // The wrapper reference is released here; the next add looks up the
                            // connection point again through the container.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        else
                            break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        ///     Constructor for the _DUDRMPlayerAXEvents_EventProvider object.
        /// </summary>
        public _DUDRMPlayerAXEvents_EventProvider(Object container)
        {
            // The cast happens once, here. A COM object without the container interface makes it
            // throw InvalidCastException. A null container gives a null field, and the first add
            // then throws NullReferenceException inside Init.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        ///     Handle cleanup on dispose
        /// </summary>
        public void Dispose()
        {
            // Finalize is called directly first. SuppressFinalize then stops the garbage collector
            // from running this object's finalizer later.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
