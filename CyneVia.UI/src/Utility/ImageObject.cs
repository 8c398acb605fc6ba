using System.Drawing;

namespace CyneVia.Utility.frmBase
{
    public static class ImageObject
    {
        /// <summary>
        /// The bitmap embedded in the program under name, e.g. "Properties.Resources.x.png".
        /// </summary>
        public static Bitmap GetResBitmap(string name)
        {
            return new Bitmap(typeof(ImageObject).Assembly.GetManifestResourceStream("CyneVia.UI." + name));
        }
    }
}
