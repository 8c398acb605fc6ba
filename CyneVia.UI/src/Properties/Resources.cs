using System.Drawing;
using CyneVia.Utility.frmBase;

namespace CyneVia.UI.Properties
{
    /// <summary>
    /// The pictures embedded in the program (Properties/Resources/*.png).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The tick beside the current quality.
        /// </summary>
        internal static Bitmap 码率钩钩
        {
            get { return ImageObject.GetResBitmap("Properties.Resources.码率钩钩.png"); }
        }

        /// <summary>
        /// The quality popup's background.
        /// </summary>
        internal static Bitmap 码率背景框
        {
            get { return ImageObject.GetResBitmap("Properties.Resources.码率背景框.png"); }
        }
    }
}
