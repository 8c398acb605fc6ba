namespace AxBeltaFen
{
    /// <summary>
    /// Windows Forms host of the DRM player ActiveX control. Each notification of the control
    /// reaches the host as one of the events below, raised through the multicaster with this
    /// control as the sender.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute(AxMIMEVELPlayerAX.ClassId)]
    public class AxMIMEVELPlayerAX : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// The player control's class id is not in these sources: this placeholder must be
        /// replaced by the id under which the control is registered.
        /// </summary>
        public const string ClassId = "{00000000-0000-0000-0000-000000000000}";

        /// <summary>
        /// Created in CreateSink together with the cookie. The control calls the multicaster, which
        /// passes each call on through the RaiseOn methods below.
        /// </summary>
        private AxMIMEVELPlayerAXEventMulticaster eventMulticaster;
        /// <summary>
        /// Holds the connection made in CreateSink. DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the control from ClassId when the handle is created, and only then calls
        /// CreateSink.
        /// </summary>
        public AxMIMEVELPlayerAX() : base(ClassId)
        {
        }

        /// <summary>
        /// There is one event per notification. Handlers get this control as sender and the
        /// notification's arguments in the matching event class.
        /// </summary>
        public event _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler MIMEVELClientPlayFinished;
        public event _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler MIMEVELClientPlayStateChange;
        public event _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler MIMEVELClientBufferStateChange;
        public event _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler MIMEVELClientMouseMove;
        public event _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler MIMEVELClientLButtonDown;
        public event _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler MIMEVELClientLButtonDblClk;
        public event _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler MIMEVELClientMouseHover;
        public event _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler MIMEVELClientMouseLeave;
        public event _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler MIMEVELClientMIMEVELEvent;
        public event _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler UDRMUGDownState;
        public event _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler UDRMUGDownloadProgress;
        public event _DUDRMPlayerAXEvents_UDRMUGNITStateEventHandler UDRMUGNITState;

        /// <summary>
        /// Connects the multicaster to the control's _DUDRMPlayerAXEvents connection point.
        /// </summary>
        protected override void CreateSink()
        {
            // A failure to connect is swallowed. The control still appears, but none of the events
            // of this class is raised.
            try
            {
                this.eventMulticaster = new AxMIMEVELPlayerAXEventMulticaster(this);
                // typeof(_DUDRMPlayerAXEvents) selects the control's connection point, and the
                // multicaster must implement that interface for the connection to be made.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(BeltaFen._DUDRMPlayerAXEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this before releasing the control. After Disconnect the control no longer
        /// calls the multicaster, and a failure here is swallowed.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each RaiseOn method calls the event's handlers only when at least one is attached, and
        /// passes sender and arguments on unchanged.
        /// </summary>
        internal void RaiseOnMIMEVELClientPlayFinished(object sender, _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent e)
        {
            if (this.MIMEVELClientPlayFinished != null)
                this.MIMEVELClientPlayFinished(sender, e);
        }

        internal void RaiseOnMIMEVELClientPlayStateChange(object sender, _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent e)
        {
            if (this.MIMEVELClientPlayStateChange != null)
                this.MIMEVELClientPlayStateChange(sender, e);
        }

        internal void RaiseOnMIMEVELClientBufferStateChange(object sender, _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent e)
        {
            if (this.MIMEVELClientBufferStateChange != null)
                this.MIMEVELClientBufferStateChange(sender, e);
        }

        internal void RaiseOnMIMEVELClientMouseMove(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent e)
        {
            if (this.MIMEVELClientMouseMove != null)
                this.MIMEVELClientMouseMove(sender, e);
        }

        internal void RaiseOnMIMEVELClientLButtonDown(object sender, _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent e)
        {
            if (this.MIMEVELClientLButtonDown != null)
                this.MIMEVELClientLButtonDown(sender, e);
        }

        internal void RaiseOnMIMEVELClientLButtonDblClk(object sender, _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent e)
        {
            if (this.MIMEVELClientLButtonDblClk != null)
                this.MIMEVELClientLButtonDblClk(sender, e);
        }

        internal void RaiseOnMIMEVELClientMouseHover(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent e)
        {
            if (this.MIMEVELClientMouseHover != null)
                this.MIMEVELClientMouseHover(sender, e);
        }

        internal void RaiseOnMIMEVELClientMouseLeave(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent e)
        {
            if (this.MIMEVELClientMouseLeave != null)
                this.MIMEVELClientMouseLeave(sender, e);
        }

        internal void RaiseOnMIMEVELClientMIMEVELEvent(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent e)
        {
            if (this.MIMEVELClientMIMEVELEvent != null)
                this.MIMEVELClientMIMEVELEvent(sender, e);
        }

        internal void RaiseOnUDRMUGDownState(object sender, _DUDRMPlayerAXEvents_UDRMUGDownStateEvent e)
        {
            if (this.UDRMUGDownState != null)
                this.UDRMUGDownState(sender, e);
        }

        internal void RaiseOnUDRMUGDownloadProgress(object sender, _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent e)
        {
            if (this.UDRMUGDownloadProgress != null)
                this.UDRMUGDownloadProgress(sender, e);
        }

        internal void RaiseOnUDRMUGNITState(object sender, _DUDRMPlayerAXEvents_UDRMUGNITStateEvent e)
        {
            if (this.UDRMUGNITState != null)
                this.UDRMUGNITState(sender, e);
        }
    }
}
