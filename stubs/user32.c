/* Stand-in for the Windows desktop's user32 and gdi32, built as libuser32.so (gdi32.dll reaches it
 * through the dllmap in IxriVoPlayer.exe.config). Not the real desktop: it holds only the entry
 * points that the project's own DllImports call, and answers each as a desktop that accepts the
 * call would. Mono draws the windows itself, so regions, menus and hooks change nothing on screen. */
#include <stdint.h>

typedef intptr_t HANDLE;
static HANDLE next_handle = 0x1000;

/* gdi32 */
int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h) { return (int)++next_handle; }

/* user32: window region */
int SetWindowRgn(HANDLE hwnd, int rgn, int redraw) { return hwnd != 0; }

/* user32: system menu; the menu of a window is named by the window's handle */
HANDLE GetSystemMenu(HANDLE hwnd, int revert) { return revert ? 0 : hwnd; }
int AppendMenu(HANDLE menu, int flags, HANDLE id, const char *text) { return menu != 0; }
int GetMenuItemCount(HANDLE menu) { return 0; }
int GetMenuItemID(HANDLE menu, int pos) { return -1; }
int GetMenuState(HANDLE menu, int id, int flags) { return -1; }
int GetMenuString(HANDLE menu, int id, char *text, int max, int flags) { if (max > 0) text[0] = 0; return 0; }
int ModifyMenu(HANDLE menu, int pos, int flags, HANDLE id, HANDLE item) { return menu != 0; }

/* user32: hooks; no message reaches a hook here */
HANDLE SetWindowsHookEx(int id, void *proc, HANDLE module, int thread) { return proc ? ++next_handle : 0; }
int UnhookWindowsHookEx(HANDLE hook) { return hook != 0; }
HANDLE CallNextHookEx(HANDLE hook, int code, HANDLE wparam, HANDLE lparam) { return 0; }
