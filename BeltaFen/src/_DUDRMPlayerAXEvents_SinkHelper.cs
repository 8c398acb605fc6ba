/*
 * Receives event calls from the player control's COM event interface and relays each one to a
 * matching .NET delegate field. Every interface method has the same shape: if its delegate is
 * assigned, it is invoked with the arguments passed through unchanged; otherwise the event is
 * silently dropped. Callers hook an event by assigning its field, so each event holds at most one
 * delegate object, which may be multicast. Instances can only be created from inside this
 * assembly, and m_dwCookie starts at zero and is not changed again by this class.
 */
namespace BeltaFen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the type out of type-library browsing. ClassInterfaceType.None means COM
    /// clients see the object only through the event interface it implements, not through a
    /// generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DUDRMPlayerAXEvents_SinkHelper : _DUDRMPlayerAXEvents
    {
        /// <summary>
        /// There is one public delegate field per event, and null means no handler. Assigning a
        /// field replaces any earlier handler rather than adding to it, so callers who want several
        /// handlers must combine them first.
        /// </summary>
        public _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler m_MIMEVELClientPlayFinishedDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler m_MIMEVELClientPlayStateChangeDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler m_MIMEVELClientBufferStateChangeDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler m_MIMEVELClientMouseMoveDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler m_MIMEVELClientLButtonDownDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler m_MIMEVELClientLButtonDblClkDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler m_MIMEVELClientMouseHoverDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler m_MIMEVELClientMouseLeaveDelegate;
        public _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler m_MIMEVELClientMIMEVELEventDelegate;
        public _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler m_UDRMUGDownStateDelegate;
        public _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler m_UDRMUGDownloadProgressDelegate;
        /// <summary>
        /// A plain integer holder that only the constructor writes within this class.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the finish code and its description text together, so the handler gets both in
        /// a single call.
        /// </summary>
        public void MIMEVELClientPlayFinished(int nFinishReason, string pchFinishReasonDescription)
        {
            if ((this.m_MIMEVELClientPlayFinishedDelegate != null))
            {
                this.m_MIMEVELClientPlayFinishedDelegate(nFinishReason, pchFinishReasonDescription);
                return;
            }
        }
        
        public void MIMEVELClientPlayStateChange(int nState)
        {
            if ((this.m_MIMEVELClientPlayStateChangeDelegate != null))
            {
                this.m_MIMEVELClientPlayStateChangeDelegate(nState);
                return;
            }
        }
        
        public void MIMEVELClientBufferStateChange(int nState, string pchDescription)
        {
            if ((this.m_MIMEVELClientBufferStateChangeDelegate != null))
            {
                this.m_MIMEVELClientBufferStateChangeDelegate(nState, pchDescription);
                return;
            }
        }
        
        /// <summary>
        /// The flag and coordinates are handed on as raw integers with no conversion or bounds
        /// check. The button-down and double-click relays below behave the same way.
        /// </summary>
        public void MIMEVELClientMouseMove(int nFlag, int nx, int ny)
        {
            if ((this.m_MIMEVELClientMouseMoveDelegate != null))
            {
                this.m_MIMEVELClientMouseMoveDelegate(nFlag, nx, ny);
                return;
            }
        }
        
        public void MIMEVELClientLButtonDown(int nFlag, int nx, int ny)
        {
            if ((this.m_MIMEVELClientLButtonDownDelegate != null))
            {
                this.m_MIMEVELClientLButtonDownDelegate(nFlag, nx, ny);
                return;
            }
        }
        
        public void MIMEVELClientLButtonDblClk(int nFlag, int nx, int ny)
        {
            if ((this.m_MIMEVELClientLButtonDblClkDelegate != null))
            {
                this.m_MIMEVELClientLButtonDblClkDelegate(nFlag, nx, ny);
                return;
            }
        }
        
        /// <summary>
        /// wparam and lparam are passed on as whole ints without being split or interpreted.
        /// MouseLeave does the same.
        /// </summary>
        public void MIMEVELClientMouseHover(int wparam, int lparam)
        {
            if ((this.m_MIMEVELClientMouseHoverDelegate != null))
            {
                this.m_MIMEVELClientMouseHoverDelegate(wparam, lparam);
                return;
            }
        }
        
        public void MIMEVELClientMouseLeave(int wparam, int lparam)
        {
            if ((this.m_MIMEVELClientMouseLeaveDelegate != null))
            {
                this.m_MIMEVELClientMouseLeaveDelegate(wparam, lparam);
                return;
            }
        }
        
        public void MIMEVELClientMIMEVELEvent(int nMIMEVELType, int nMIMEVELError, string pchMessage)
        {
            if ((this.m_MIMEVELClientMIMEVELEventDelegate != null))
            {
                this.m_MIMEVELClientMIMEVELEventDelegate(nMIMEVELType, nMIMEVELError, pchMessage);
                return;
            }
        }
        
        /// <summary>
        /// Nothing is clamped or range-checked here or in the progress relay below, so any integer
        /// the control sends reaches the handler as is.
        /// </summary>
        public void UDRMUGDownState(int nState)
        {
            if ((this.m_UDRMUGDownStateDelegate != null))
            {
                this.m_UDRMUGDownStateDelegate(nState);
                return;
            }
        }
        
        public void UDRMUGDownloadProgress(int nDownType, int nProgress)
        {
            if ((this.m_UDRMUGDownloadProgressDelegate != null))
            {
                this.m_UDRMUGDownloadProgressDelegate(nDownType, nProgress);
                return;
            }
        }
        
        /// <summary>
        /// Being internal, the constructor can only be called from this assembly. Each field is
        /// explicitly reset to zero or null, so every event stays unhooked until a delegate is
        /// assigned.
        /// </summary>
        internal _DUDRMPlayerAXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MIMEVELClientPlayFinishedDelegate = null;
            this.m_MIMEVELClientPlayStateChangeDelegate = null;
            this.m_MIMEVELClientBufferStateChangeDelegate = null;
            this.m_MIMEVELClientMouseMoveDelegate = null;
            this.m_MIMEVELClientLButtonDownDelegate = null;
            this.m_MIMEVELClientLButtonDblClkDelegate = null;
            this.m_MIMEVELClientMouseHoverDelegate = null;
            this.m_MIMEVELClientMouseLeaveDelegate = null;
            this.m_MIMEVELClientMIMEVELEventDelegate = null;
            this.m_UDRMUGDownStateDelegate = null;
            this.m_UDRMUGDownloadProgressDelegate = null;
        }
    }
}
