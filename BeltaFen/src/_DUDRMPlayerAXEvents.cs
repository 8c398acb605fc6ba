/*
 * Declares the COM event interface of the player control and one delegate type for each of its
 * eleven events. The interface is imported, not implemented here, and is dispatch-only, so the
 * control raises an event by calling Invoke with the DispId on the matching method. The runtime
 * then routes that call to an object that implements the interface. Each delegate copies its
 * method's parameter list one to one, so managed handlers can be typed against it.
 */
namespace BeltaFen
{
	
	
	/// <summary>
	/// The Guid names this interface to COM and must match the control's type library. On a
	/// dispatch interface the DispId on each method, not its name or its position, decides which
	/// event a call reaches.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("90831FD9-B7FD-465B-BB87-33BE648C500A")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface _DUDRMPlayerAXEvents
	{
		
		/// <summary>
		/// PreserveSig with InternalCall leaves every method without a managed body. The finish
		/// reason arrives as a plain int code, and its description arrives as a BSTR that the
		/// marshaller turns into a managed string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void MIMEVELClientPlayFinished(int nFinishReason, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchFinishReasonDescription);
		
		/// <summary>
		/// nState is an int code whose values the control defines; nothing in this file gives them
		/// names.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void MIMEVELClientPlayStateChange(int nState);
		
		/// <summary>
		/// Has the same int-plus-BStr shape as the finish event, with the text describing the
		/// buffer state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void MIMEVELClientBufferStateChange(int nState, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchDescription);
		
		/// <summary>
		/// The three mouse events at DispIds 4 to 6 share the parameter list nFlag, nx, ny, all
		/// passed as plain ints.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void MIMEVELClientMouseMove(int nFlag, int nx, int ny);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void MIMEVELClientLButtonDown(int nFlag, int nx, int ny);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void MIMEVELClientLButtonDblClk(int nFlag, int nx, int ny);
		
		/// <summary>
		/// Hover and leave pass wparam and lparam as two raw ints, so any unpacking of them is left
		/// to the handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		void MIMEVELClientMouseHover(int wparam, int lparam);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		void MIMEVELClientMouseLeave(int wparam, int lparam);
		
		/// <summary>
		/// A single event carries the protection type, its error code and a message string.
		/// Handlers tell the cases apart by nMIMEVELType and nMIMEVELError.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		void MIMEVELClientMIMEVELEvent(int nMIMEVELType, int nMIMEVELError, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchMessage);
		
		/// <summary>
		/// DispIds 10 and 11 continue the numbering after the protection event, so a new method
		/// needs a DispId no other method uses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void UDRMUGDownState(int nState);
		
		/// <summary>
		/// Reports the download kind and its progress as two separate ints, with no upper bound
		/// declared here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void UDRMUGDownloadProgress(int nDownType, int nProgress);
	}
	
	/// <summary>
	/// Each delegate repeats its method's parameters and BStr marshalling, so a handler bound
	/// through it receives the same values. ComVisible(false) keeps the delegate out of COM.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayFinishedEventHandler(int nFinishReason, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchFinishReasonDescription);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientPlayStateChangeEventHandler(int nState);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientBufferStateChangeEventHandler(int nState, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchDescription);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseMoveEventHandler(int nFlag, int nx, int ny);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDownEventHandler(int nFlag, int nx, int ny);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientLButtonDblClkEventHandler(int nFlag, int nx, int ny);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseHoverEventHandler(int wparam, int lparam);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMouseLeaveEventHandler(int wparam, int lparam);
	
	/// <summary>
	/// Matches DispId 9, the one event whose meaning rests on two codes together.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_MIMEVELClientMIMEVELEventEventHandler(int nMIMEVELType, int nMIMEVELError, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pchMessage);
	
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_UDRMUGDownStateEventHandler(int nState);
	
	/// <summary>
	/// Adding an event means adding an interface method with a fresh DispId and a delegate with the
	/// same parameter order.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DUDRMPlayerAXEvents_UDRMUGDownloadProgressEventHandler(int nDownType, int nProgress);
}
