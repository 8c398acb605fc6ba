using System;
using System.Windows.Forms;

namespace CyneVia.Utility
{
    public static class WindowHandleAPI
    {
        /// <summary>
        /// The handle of the program's form in the foreground; IntPtr.Zero when none is.
        /// </summary>
        public static IntPtr GetCurrentWindowsHandle()
        {
            Form form = Form.ActiveForm;
            return form == null ? IntPtr.Zero : form.Handle;
        }
    }
}
