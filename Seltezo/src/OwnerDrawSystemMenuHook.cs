using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Seltezo
{
	/// <summary>
	/// A hook on the calling (UI) thread's window messages through which that thread's system
	/// menus are drawn by the program: each item of a system menu about to open is made owner
	/// drawn, then measured and painted here.
	/// </summary>
	public class OwnerDrawSystemMenuHook : IDisposable
	{
		private const int WH_CALLWNDPROC = 4;
		private const int WM_DRAWITEM = 0x2B, WM_MEASUREITEM = 0x2C, WM_INITMENUPOPUP = 0x117;
		private const int MF_BYPOSITION = 0x400, MF_OWNERDRAW = 0x100, ODT_MENU = 1, ODS_SELECTED = 1;

		[StructLayout(LayoutKind.Sequential)]
		private struct CWPSTRUCT { public IntPtr lParam, wParam; public int message; public IntPtr hwnd; }
		[StructLayout(LayoutKind.Sequential)]
		private struct DRAWITEMSTRUCT { public int CtlType, CtlID, itemID, itemAction, itemState; public IntPtr hwndItem, hDC; public int left, top, right, bottom; public IntPtr itemData; }

		private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);
		[DllImport("user32.dll")]
		private static extern bool UnhookWindowsHookEx(IntPtr hhk);
		[DllImport("user32.dll")]
		private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		private static extern int GetMenuItemCount(IntPtr hMenu);
		[DllImport("user32.dll")]
		private static extern int GetMenuItemID(IntPtr hMenu, int nPos);
		[DllImport("user32.dll")]
		private static extern int GetMenuState(IntPtr hMenu, int uId, int uFlags);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetMenuString(IntPtr hMenu, int uIDItem, StringBuilder lpString, int nMaxCount, int uFlag);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool ModifyMenu(IntPtr hMnu, int uPosition, int uFlags, IntPtr uIDNewItem, IntPtr lpNewItem);

		private readonly HookProc _proc;
		private IntPtr _hook;
		private readonly Dictionary<int, string> _texts = new Dictionary<int, string>();

		public OwnerDrawSystemMenuHook()
		{
			// The delegate is kept in a field so it stays alive as long as native code holds the
			// hook.
			_proc = new HookProc(CallWndProc);
			// The hook takes the thread's operating-system id, which only this (obsolete) call gives.
#pragma warning disable 618
			_hook = SetWindowsHookEx(WH_CALLWNDPROC, _proc, IntPtr.Zero, AppDomain.GetCurrentThreadId());
#pragma warning restore 618
		}

		private IntPtr CallWndProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode >= 0)
			{
				CWPSTRUCT msg = (CWPSTRUCT)Marshal.PtrToStructure(lParam, typeof(CWPSTRUCT));
				// A nonzero high word of lParam marks the window's system menu. The hook sees the
				// message before the window does, so the items change before the menu is shown.
				if (msg.message == WM_INITMENUPOPUP && (msg.lParam.ToInt64() >> 16 & 0xFFFF) != 0)
				{
					// A system menu is about to open: its items, separators included, become owner drawn.
					int count = GetMenuItemCount(msg.wParam);
					for (int i = 0; i < count; i++)
					{
						// Separators report ID 0, so they all share key 0 in _texts. Both
						// measuring and drawing treat ID 0 as a separator line.
						int id = GetMenuItemID(msg.wParam, i);
						StringBuilder text = new StringBuilder(256);
						GetMenuString(msg.wParam, i, text, text.Capacity, MF_BYPOSITION);
						// Only the label before a tab is kept, with mnemonic markers removed. For
						// example, "&Close\tAlt+F4" becomes "Close".
						_texts[id] = text.ToString().Split('\t')[0].Replace("&", "");
						// The low byte of the item's state carries its grayed, disabled and
						// checked flags, so they survive the change to owner drawn.
						ModifyMenu(msg.wParam, i, GetMenuState(msg.wParam, i, MF_BYPOSITION) & 0xFF | MF_BYPOSITION | MF_OWNERDRAW, (IntPtr)id, IntPtr.Zero);
					}
				}
				else if (msg.message == WM_MEASUREITEM && Marshal.ReadInt32(msg.lParam) == ODT_MENU)
				{
					// MEASUREITEMSTRUCT: CtlType, CtlID, itemID, itemWidth, itemHeight.
					Marshal.WriteInt32(msg.lParam, 12, 150);
					// Separators get a 7-pixel row and other items 24, with all items 150 wide.
					// The text is drawn 5 pixels below the row's top.
					Marshal.WriteInt32(msg.lParam, 16, Marshal.ReadInt32(msg.lParam, 8) == 0 ? 7 : 24);
				}
				else if (msg.message == WM_DRAWITEM && Marshal.ReadInt32(msg.lParam) == ODT_MENU)
				{
					DrawItem((DRAWITEMSTRUCT)Marshal.PtrToStructure(msg.lParam, typeof(DRAWITEMSTRUCT)));
				}
			}
			// The message is passed on for every code, including negative ones, which must not be
			// handled here.
			return CallNextHookEx(_hook, nCode, wParam, lParam);
		}

		private void DrawItem(DRAWITEMSTRUCT item)
		{
			Rectangle rc = Rectangle.FromLTRB(item.left, item.top, item.right, item.bottom);
			string text;
			_texts.TryGetValue(item.itemID, out text);
			using (Graphics g = Graphics.FromHdc(item.hDC))
			{
				// A separator is never drawn highlighted, even when its state says selected.
				bool selected = (item.itemState & ODS_SELECTED) != 0 && item.itemID != 0;
				g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, rc);
				if (item.itemID == 0)
					g.DrawLine(SystemPens.ControlDark, rc.Left + 4, rc.Top + rc.Height / 2, rc.Right - 4, rc.Top + rc.Height / 2);
				else
					g.DrawString(text, SystemFonts.MenuFont, selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText, rc.Left + 24, rc.Top + 5);
			}
		}

		/// <summary>
		/// A second call does nothing, since _hook is cleared after unhooking.
		/// </summary>
		public void Dispose()
		{
			if (_hook != IntPtr.Zero)
			{
				UnhookWindowsHookEx(_hook);
				_hook = IntPtr.Zero;
			}
		}
	}
}
