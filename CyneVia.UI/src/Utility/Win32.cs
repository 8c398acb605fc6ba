using System;
using System.Runtime.InteropServices;

namespace CyneVia.Utility.frmBase
{
    /// <summary>
    /// The window messages' codes and the user32/gdi32 calls that frmBase uses.
    /// </summary>
    public static class Win32
    {
        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_RESTORE = 0xF120;

        /// <summary>
        /// WM_NCHITTEST results.
        /// </summary>
        public enum HitTest
        {
            HTCAPTION = 2,
            HTLEFT = 10,
            HTRIGHT = 11,
            HTTOP = 12,
            HTTOPLEFT = 13,
            HTTOPRIGHT = 14,
            HTBOTTOM = 15,
            HTBOTTOMLEFT = 16,
            HTBOTTOMRIGHT = 17
        }

        /// <summary>
        /// LOWORD and HIWORD both return 0 to 65535. For 0x00C80064, LOWORD gives 100 and HIWORD
        /// gives 200. A negative 16-bit value such as -1 comes back as 65535.
        /// </summary>
        public static int LOWORD(int value)
        {
            return value & 0xFFFF;
        }

        public static int HIWORD(int value)
        {
            return (value >> 16) & 0xFFFF;
        }

        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h);

        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, int hRgn, bool bRedraw);
    }
}
