using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Seltezo
{
	/// <summary>
	/// A NativeWindow on a form's window, through which items are added to its system menu.
	/// </summary>
	public class SystemMenuNativeWindow : NativeWindow, IDisposable
	{
		private const int MF_SEPARATOR = 0x800;

		[DllImport("user32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool AppendMenu(IntPtr hMenu, int uFlags, IntPtr uIDNewItem, string lpNewItem);

		public SystemMenuNativeWindow(Form form)
		{
			AssignHandle(form.Handle);
		}

		public void AppendSeparator()
		{
			AppendMenu(GetSystemMenu(Handle, false), MF_SEPARATOR, IntPtr.Zero, null);
		}

		public void Dispose()
		{
			ReleaseHandle();
		}
	}
}
