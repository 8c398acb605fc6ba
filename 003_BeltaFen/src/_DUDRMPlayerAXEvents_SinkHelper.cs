using System.Runtime.Versioning;
using System.Runtime.InteropServices;

namespace BeltaFen
{
    /// <summary>
    /// Each delegate fixes the typed handler signature for one player event. ComVisible(false)
    /// keeps these types out of what the assembly exposes to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler(int nEventState);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler(int nState);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler(int nState);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler(int nX, int nY, int nButtons);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler(int nX, int nY);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler(int nX, int nY);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler(int nButtons, int nX, int nY);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler(int nButtons);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler(int nState);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler(int nState);
    [System.Runtime.InteropServices.ComVisible(false)]
    delegate void _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler(int dwSize, int dwDownloadSize);


    /// <summary>
    /// One instance is created for each added handler and passed to Advise as the sink. Each
    /// instance therefore carries exactly one non-null delegate field.
    /// </summary>
    internal sealed class _DUDRMPlayerAXEvents_SinkHelper
    {
        /// <summary>
        /// Cookie returned by Advise for this sink. Passing the same value to Unadvise disconnects
        /// exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The provider assigns these fields directly after Advise. A remove method finds a helper
        /// by comparing the one field that belongs to its event with the handler.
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
    }
}
