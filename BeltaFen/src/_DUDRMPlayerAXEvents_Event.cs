namespace BeltaFen
{
    /// <summary>
    /// The events of _DUDRMPlayerAXEvents as the .NET side sees them: one add/remove pair per
    /// notification. ComEventInterface tells the runtime that _DUDRMPlayerAXEvents_EventProvider
    /// implements them on the control's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DUDRMPlayerAXEvents), typeof(_DUDRMPlayerAXEvents_EventProvider))]
    public interface _DUDRMPlayerAXEvents_Event
    {
        /// <summary>
        /// The provider named in ComEventInterface implements this interface, so every add_/remove_
        /// pair here needs a matching member there with the same name and handler type.
        /// </summary>
        void add_MIMEVELClientPlayFinished(_DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler handler);
        void remove_MIMEVELClientPlayFinished(_DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler handler);
        /// <summary>
        /// Each handler type must take the arguments the control sends for its method of
        /// _DUDRMPlayerAXEvents.
        /// </summary>
        void add_MIMEVELClientPlayStateChange(_DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler handler);
        void remove_MIMEVELClientPlayStateChange(_DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler handler);
        void add_MIMEVELClientBufferStateChange(_DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler handler);
        void remove_MIMEVELClientBufferStateChange(_DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler handler);
        void add_MIMEVELClientMouseMove(_DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler handler);
        void remove_MIMEVELClientMouseMove(_DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler handler);
        void add_MIMEVELClientLButtonDown(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler handler);
        void remove_MIMEVELClientLButtonDown(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler handler);
        void add_MIMEVELClientLButtonDblClk(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler handler);
        void remove_MIMEVELClientLButtonDblClk(_DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler handler);
        void add_MIMEVELClientMouseHover(_DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler handler);
        void remove_MIMEVELClientMouseHover(_DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler handler);
        void add_MIMEVELClientMouseLeave(_DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler handler);
        void remove_MIMEVELClientMouseLeave(_DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler handler);
        void add_MIMEVELClientMIMEVELEvent(_DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler handler);
        void remove_MIMEVELClientMIMEVELEvent(_DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler handler);
        void add_UDRMUGDownState(_DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler handler);
        void remove_UDRMUGDownState(_DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler handler);
        void add_UDRMUGDownloadProgress(_DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler handler);
        void remove_UDRMUGDownloadProgress(_DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler handler);
    }
}
