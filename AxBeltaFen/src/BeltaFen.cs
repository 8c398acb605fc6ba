/*
 * Defines plain data classes and matching delegate types for events whose names start with
 * _DUDRMPlayerAXEvents. Each class stores the values passed to its constructor in public fields.
 * Each delegate takes a sender object plus one of these classes, so a handler receives a single
 * object carrying every value of one notification. None of the types hold shared state, and
 * construction needs no call order.
 */
using System.Windows.Forms;

namespace AxBeltaFen
{
    /// <summary>
    /// Holds a numeric finish reason and its text. The fields are public and not readonly, so any
    /// handler that receives the object can overwrite them.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent
    {
        public int nFinishReason;
        public string pchFinishReasonDescription;

        /// <summary>
        /// The parameters share the field names, so the this. prefix is required; without it each
        /// line would assign a parameter to itself, leaving nFinishReason at 0 and the description
        /// at null. A null description is stored as given.
        /// </summary>
        public _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent(int nFinishReason , string pchFinishReasonDescription)
        {
            this.nFinishReason = nFinishReason;
            this.pchFinishReasonDescription = pchFinishReasonDescription;
        }
    }

    /// <summary>
    /// Carries one integer state. No range is checked, so any int value, including negatives, is
    /// kept unchanged.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent
    {
        public int nState;

        public _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent(int nState)
        {
            this.nState = nState;
        }
    }

    /// <summary>
    /// Pairs a buffer state number with its description, copied as passed, with no check on either
    /// value.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent
    {
        public int nState;
        public string pchDescription;

        public _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent(int nState, string pchDescription)
        {
            this.nState = nState;
            this.pchDescription = pchDescription;
        }
    }

    /// <summary>
    /// Mouse move, button down and double-click each get their own class despite identical nFlag,
    /// nx and ny fields. Because the types differ, a handler written for one of these events cannot
    /// be attached to another.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent
    {
        public int nFlag;
        public int nx;
        public int ny;

        /// <summary>
        /// Coordinates are stored exactly as received; nothing here converts or clamps them.
        /// </summary>
        public _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent(int nFlag, int nx, int ny)
        {
            this.nFlag = nFlag;
            this.nx = nx;
            this.ny = ny;
        }
    }

    public class _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent
    {
        public int nFlag;
        public int nx;
        public int ny;

        public _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent(int nFlag, int nx, int ny)
        {
            this.nFlag = nFlag;
            this.nx = nx;
            this.ny = ny;
        }
    }

    public class _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent
    {
        public int nFlag;
        public int nx;
        public int ny;

        public _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent(int nFlag, int nx, int ny)
        {
            this.nFlag = nFlag;
            this.nx = nx;
            this.ny = ny;
        }
    }

    /// <summary>
    /// Keeps the two message parameters as plain int values with no unpacking into parts.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent
    {
        public int wparam;
        public int lparam;

        public _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent(int wparam, int lparam)
        {
            this.wparam = wparam;
            this.lparam = lparam;
        }
    }

    /// <summary>
    /// Has the same layout as the hover class but is a separate type, so their handlers are not
    /// interchangeable.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent
    {
        public int wparam;
        public int lparam;

        public _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent(int wparam, int lparam)
        {
            this.wparam = wparam;
            this.lparam = lparam;
        }
    }

    /// <summary>
    /// Bundles a type code, an error code and a message string into one object.
    /// </summary>
    public class _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent
    {
        public int nMIMEVELType;
        public int nMIMEVELError;
        public string pchMessage;

        public _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent(int nMIMEVELType, int nMIMEVELError, string pchMessage)
        {
            this.nMIMEVELType = nMIMEVELType;
            this.nMIMEVELError = nMIMEVELError;
            this.pchMessage = pchMessage;
        }
    }

    public class _DUDRMPlayerAXEvents_UDRMUGDownStateEvent
    {
        public int nState;

        public _DUDRMPlayerAXEvents_UDRMUGDownStateEvent(int nState)
        {
            this.nState = nState;
        }
    }

    /// <summary>
    /// nProgress is not clamped or validated, so values outside any expected range pass through
    /// unchanged.
    /// </summary>
    public class _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent
    {
        public int nDownType;
        public int nProgress;

        public _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent(int nDownType, int nProgress)
        {
            this.nDownType = nDownType;
            this.nProgress = nProgress;
        }
    }

    /// <summary>
    /// Wraps a single integer named nchange, stored as given.
    /// </summary>
    public class _DUDRMPlayerAXEvents_UDRMUGNITStateEvent
    {
        public int nchange;

        public _DUDRMPlayerAXEvents_UDRMUGNITStateEvent(int nchange)
        {
            this.nchange = nchange;
        }
    }

    /// <summary>
    /// Each delegate below is paired with exactly one class above by name; any method taking an
    /// object and that class, and returning void, can be attached.
    /// </summary>
    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEvent e);

    public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler(object sender, _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEvent e);

    public delegate void _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler(object sender, _DUDRMPlayerAXEvents_UDRMUGDownStateEvent e);

    public delegate void _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler(object sender, _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEvent e);

    /// <summary>
    /// The last delegate receives the object built around the single nchange value.
    /// </summary>
    public delegate void _DUDRMPlayerAXEvents_UDRMUGNITStateEventHandler(object sender, _DUDRMPlayerAXEvents_UDRMUGNITStateEvent e);
}
