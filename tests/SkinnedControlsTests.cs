using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using seldafen;
using seldafen.menurender;
using Xunit;

namespace CyneVia.Tests
{
    public class SkinnedControlsTests
    {
        static void Call(hstform form, string method, object e)
        {
            // Protected handlers are called through reflection; anything they throw arrives
            // wrapped in TargetInvocationException.
            typeof(hstform).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { e });
        }

        /// <summary>
        /// A paint lays out the caption buttons; then a left click at x from the right edge.
        /// </summary>
        static void ClickCaption(hstform form, int fromRight)
        {
            using (Bitmap bitmap = new Bitmap(form.Width, form.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
                Call(form, "OnPaint", new PaintEventArgs(g, form.ClientRectangle));
            // y = 8 lies in the title bar; down and up at the same point make one click.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, form.Width - fromRight, 8, 0);
            Call(form, "OnMouseDown", click);
            Call(form, "OnMouseUp", click);
        }

        /// <summary>
        /// The window manager answers a change of state a moment later.
        /// </summary>
        static FormWindowState StateBecomes(hstform form, FormWindowState expected)
        {
            // The result is ignored and the state returned, so on timeout Assert.Equal shows the
            // state actually reached.
            PlayerTests.Pump(() => form.WindowState == expected, 2000);
            return form.WindowState;
        }

        [Fact]
        public void HstformCaptionButtonsMaximizeRestoreMinimizeAndClose()
        {
            hstform form = new hstform();
            form.Size = new Size(320, 200);
            form.Show();

            // 64 from the right toggles maximize, 100 minimizes, 120 must not close, 30 closes.
            ClickCaption(form, 64);
            Assert.Equal(FormWindowState.Maximized, StateBecomes(form, FormWindowState.Maximized));
            ClickCaption(form, 64);
            Assert.Equal(FormWindowState.Normal, StateBecomes(form, FormWindowState.Normal));
            ClickCaption(form, 100);
            Assert.Equal(FormWindowState.Minimized, StateBecomes(form, FormWindowState.Minimized));
            // Restored through the property, since a minimized window has no caption to click.
            form.WindowState = FormWindowState.Normal;
            StateBecomes(form, FormWindowState.Normal);
            ClickCaption(form, 120);
            Assert.False(form.IsDisposed);
            ClickCaption(form, 30);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void HstformDragBelowTheTitleBarResizesByTheCursorsMove()
        {
            using (hstform form = new hstform())
            {
                form.Size = new Size(320, 200);
                form.Show();
                // Pressing at (160, 100) below the title bar and moving by (30, 20) with the
                // button held grows 320×200 to 350×220.
                Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 160, 100, 0));
                Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 190, 120, 0));
                Assert.Equal(new Size(350, 220), form.Size);
            }
        }

        [Fact]
        public void RenderHelpersRestoreWhatTheyChanged()
        {
            using (Bitmap bitmap = new Bitmap(40, 40))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (GraphicsPath path = new GraphicsPath())
            {
                g.SmoothingMode = SmoothingMode.None;
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
                g.SetClip(new Rectangle(0, 0, 20, 20));
                path.AddRectangle(new Rectangle(10, 10, 30, 30));

                // Each helper restores its setting on Dispose; the clip is the old clip (0..20)
                // intersected with the path (10..40), giving 10, 10, 10, 10.
                using (new UseAntiAlias(g))
                using (new UseClearTypeGridFit(g))
                using (new UseClipping(g, path))
                {
                    Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                    Assert.Equal(TextRenderingHint.ClearTypeGridFit, g.TextRenderingHint);
                    Assert.Equal(new RectangleF(10, 10, 10, 10), g.ClipBounds);
                }
                Assert.Equal(SmoothingMode.None, g.SmoothingMode);
                Assert.Equal(TextRenderingHint.SingleBitPerPixel, g.TextRenderingHint);
                Assert.Equal(new RectangleF(0, 0, 20, 20), g.ClipBounds);
            }
        }
    }
}
