using System.Drawing;

namespace CyneVia.Utility.frmBase
{
    public static class ImageDrawRect
    {
        /// <summary>
        /// Draws frame index (from 1) of the count frames laid side by side in image into dest:
        /// the edges (edges.Left, Top, Right and Bottom give their widths) unstretched, the middle
        /// stretched.
        /// </summary>
        public static void DrawRect(Graphics g, Bitmap image, Rectangle dest, Rectangle edges, int index, int count)
        {
            int width = image.Width / count;
            int x0 = (index - 1) * width;
            int[] sx = { x0, x0 + edges.Left, x0 + width - edges.Right, x0 + width };
            int[] sy = { 0, edges.Top, image.Height - edges.Bottom, image.Height };
            int[] dx = { dest.Left, dest.Left + edges.Left, dest.Right - edges.Right, dest.Right };
            int[] dy = { dest.Top, dest.Top + edges.Top, dest.Bottom - edges.Bottom, dest.Bottom };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    g.DrawImage(image, Rectangle.FromLTRB(dx[i], dy[j], dx[i + 1], dy[j + 1]),
                        Rectangle.FromLTRB(sx[i], sy[j], sx[i + 1], sy[j + 1]), GraphicsUnit.Pixel);
        }
    }
}
