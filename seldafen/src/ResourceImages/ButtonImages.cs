using System.Drawing;

namespace seldafen.ResourceImages
{
    /// <summary>
    /// The 16x16 glyphs of hstform's caption buttons, read once from the PNGs embedded beside this
    /// class.
    /// </summary>
    public static class ButtonImages
    {
        public static readonly Bitmap close = Load("close.png");
        public static readonly Bitmap max = Load("max.png");
        public static readonly Bitmap restore = Load("restore.png");
        public static readonly Bitmap min = Load("min.png");

        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(ButtonImages).Assembly.GetManifestResourceStream(typeof(ButtonImages), name));
        }
    }
}
