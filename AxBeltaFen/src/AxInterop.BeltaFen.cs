/*
 * Receives the player control's COM events through the _DUDRMPlayerAXEvents interface and forwards
 * each one to the owning AxMIMEVELPlayerAX wrapper. Each handler copies its arguments into a
 * matching event-args object and calls the parent's RaiseOn method, so .NET subscribers hear about
 * it through the wrapper. The only state is the parent reference, set once by the constructor and
 * read by every handler.
 */
namespace AxBeltaFen
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BeltaFen;
    
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface, with no
    /// automatic class interface added for this type.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxMIMEVELPlayerAXEventMulticaster : BeltaFen._DUDRMPlayerAXEvents {
        /// <summary>
        /// Every handler dereferences this, so a null parent makes each incoming event throw
        /// NullReferenceException.
        /// </summary>
        private AxMIMEVELPlayerAX parent;
        public AxMIMEVELPlayerAXEventMulticaster(AxMIMEVELPlayerAX parent) {
            this.parent = parent;
        }

        /// <summary>
        /// The handlers are virtual, so a subclass can override one to change or drop a single
        /// event before it reaches the wrapper.
        /// </summary>
        public virtual void MIMEVELClientPlayFinished(int nFinishReason, string pchFinishReasonDescription) {
            _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent(nFinishReason, pchFinishReasonDescription);
            // The parent is passed as sender, so subscribers see the control wrapper as the source
            // and never this sink.
            parent.RaiseOnMIMEVELClientPlayFinished(parent, e);
        }

        public virtual void MIMEVELClientPlayStateChange(int nState) {
            _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent(nState);
            parent.RaiseOnMIMEVELClientPlayStateChange(parent, e);
        }

        public virtual void MIMEVELClientBufferStateChange(int nState, string pchDescription) {
            _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent(nState, pchDescription);
            parent.RaiseOnMIMEVELClientBufferStateChange(parent, e);
        }

        /// <summary>
        /// The flag and coordinates go through unchanged, with no conversion to a .NET mouse-event
        /// type.
        /// </summary>
        public virtual void MIMEVELClientMouseMove(int nFlag, int nx, int ny) {
            _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent(nFlag, nx, ny);
            parent.RaiseOnMIMEVELClientMouseMove(parent, e);
        }

        public virtual void MIMEVELClientLButtonDown(int nFlag, int nx, int ny) {
            _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent(nFlag, nx, ny);
            parent.RaiseOnMIMEVELClientLButtonDown(parent, e);
        }

        public virtual void MIMEVELClientLButtonDblClk(int nFlag, int nx, int ny) {
            _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent(nFlag, nx, ny);
            parent.RaiseOnMIMEVELClientLButtonDblClk(parent, e);
        }

        /// <summary>
        /// The wparam and lparam values go through as raw ints, without being split into parts.
        /// </summary>
        public virtual void MIMEVELClientMouseHover(int wparam, int lparam) {
            _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent(wparam, lparam);
            parent.RaiseOnMIMEVELClientMouseHover(parent, e);
        }

        public virtual void MIMEVELClientMouseLeave(int wparam, int lparam) {
            _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent(wparam, lparam);
            parent.RaiseOnMIMEVELClientMouseLeave(parent, e);
        }

        /// <summary>
        /// The type, error and message arguments are copied into the event object in the same order
        /// they arrive.
        /// </summary>
        public virtual void MIMEVELClientMIMEVELEvent(int nMIMEVELType, int nMIMEVELError, string pchMessage) {
            _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent e = new _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent(nMIMEVELType, nMIMEVELError, pchMessage);
            parent.RaiseOnMIMEVELClientMIMEVELEvent(parent, e);
        }

        public virtual void UDRMUGDownState(int nState) {
            _DUDRMPlayerAXEvents_UDRMUGDownStateEvent e = new _DUDRMPlayerAXEvents_UDRMUGDownStateEvent(nState);
            parent.RaiseOnUDRMUGDownState(parent, e);
        }

        /// <summary>
        /// Both integers are forwarded unchanged, with no check on the progress value's range.
        /// </summary>
        public virtual void UDRMUGDownloadProgress(int nDownType, int nProgress) {
            _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent e = new _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent(nDownType, nProgress);
            parent.RaiseOnUDRMUGDownloadProgress(parent, e);
        }

        public virtual void UDRMUGNITState(int nchange) {
            _DUDRMPlayerAXEvents_UDRMUGNITStateEvent e = new _DUDRMPlayerAXEvents_UDRMUGNITStateEvent(nchange);
            parent.RaiseOnUDRMUGNITState(parent, e);
        }
    }
}
