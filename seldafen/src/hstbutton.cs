#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

#endregion

namespace seldafen
{
    /// <summary>
    /// Push button drawn entirely in OnPaint: a filled rounded path, an upper shine, a hover or
    /// focus shine, the text, then the border, with the control's Region clipped to the same
    /// rounded shape.
    /// </summary>
    public class hstbutton : System.Windows.Forms.Button
    {
        #region Private Member

        private System.ComponentModel.IContainer components;

        GraphicsPath path;
        bool Focuse;
        bool Mouse_Down;
        /// <summary>
        /// Corner radius in pixels, so each corner arc spans twice this value.
        /// </summary>
        int Corners = 3;

        Color outBorder = Color.DarkGreen;
        /// <summary>
        /// Semi-transparent white at alpha 140; it is the end colour of the hover shine, exposed as
        /// BottomShineColor.
        /// </summary>
        Color Upper_Back = Color.FromArgb(140, Color.White);

        /// <summary>
        /// Top colour of the upper shine, exposed as UpperShineColor; it is drawn at alpha 200
        /// whatever alpha it holds.
        /// </summary>
        Color BackColor2 = Color.White;

        #endregion Private Member
     
        public hstbutton() : base()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            this.BackColor = Color.YellowGreen;

            // The Region clips the control to the rounded outline, so the corners outside the arcs
            // are neither painted nor clicked.
            path = CreateRoundRectangle(this.ClientRectangle, Corners);

            if (path != null)
                this.Region = new Region(path);

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaint draw every pixel
            // without a separate background erase, which avoids flicker on the frequent repaints.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Negative values are ignored. The new radius only takes effect the next time the size
        /// changes, because the clipping path is rebuilt only in OnSizeChanged and the constructor.
        /// </summary>
        public int ButtonCornorRadius
        {
            get
            {
                return Corners;
            }
            set
            {
                if (value < 0) return;
                Corners = value;
            }
        }
     
        public Color OutBorderColor
        {
            get
            {
                return outBorder;
            }
            set
            {
                outBorder = value;
            }
        }

        public Color UpperShineColor
        {
            get
            {
                return BackColor2;
            }
            set
            {
                BackColor2 = value;
            }
        }

        public Color BottomShineColor
        {
            get
            {
                return Upper_Back;
            }
            set
            {
                Upper_Back = value;
            }
        }
        #endregion Properties

        #region Create Round Rect Style Button

        /// <summary>
        /// Builds a closed rounded rectangle, clockwise from the top-left arc. Example: a 100x30
        /// rectangle with radius 3 gives arcs in 6x6 boxes at each corner, joined by straight edges
        /// 94 and 24 pixels long. If the radius exceeds half the width or height, the arcs overlap.
        /// </summary>
        protected virtual GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            // The diameter is twice the radius; the shift equals radius * 2.
            int d = radius << 1;

            path.AddArc(l, t, d, d, 180, 90);
            path.AddLine(l + radius, t, l + w - radius, t);
            path.AddArc(l + w - d, t, d, d, 270, 90);
            path.AddLine(l + w, t + radius, l + w, t + h - radius);
            path.AddArc(l + w - d, t + h - d, d, d, 0, 90);
            path.AddLine(l + w - radius, t + h, l + radius, t + h);
            path.AddArc(l, t + h - d, d, d, 90, 90);
            path.AddLine(l, t + h - radius, l, t + radius);
            path.CloseFigure();

            return path;
        }
        #endregion Create Round Rect Style Button

        #region Controll Method
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            Mouse_Down = true;

            this.Invalidate();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            Mouse_Down = false;
            this.Invalidate();

            base.OnMouseUp(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Hover and keyboard focus share this one flag, so whichever leave or lose-focus event
            // comes first clears the highlight even if the other condition still holds.
            Focuse = true;
            this.Invalidate();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            Focuse = false;
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Focuse = true;
            this.Invalidate();

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            Focuse = false;
            this.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The outline has to track the new client size, or the clip region would keep the old
            // shape.
            if (path != null)
                path.Dispose();
            path = CreateRoundRectangle(this.ClientRectangle, Corners);

            if (path != null)
                this.Region = new Region(path);

            base.OnSizeChanged(e);
        }
        #endregion  Controll Method

        #region Others Drawing

        protected virtual void DrawBorder(Graphics g, Pen pen)
        {
            if (path != null)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                // The outline is shrunk by one pixel in width and height, because a pen stroke on
                // the right and bottom edges of the full client rectangle would fall outside the
                // clip region.
                using (GraphicsPath border = CreateRoundRectangle(new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1), Corners))
                {
                    g.DrawPath(pen, border);
                }
                g.SmoothingMode = SmoothingMode.Default;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;

            }
            // This method takes ownership of the pen and disposes it, so callers must not use the
            // pen afterwards.
            pen.Dispose();
            pen = null;
        }

        protected virtual void DrawUpperShine(Graphics g)
        {
            Color clrTop = Color.FromArgb(200, BackColor2);
            Color clrBtm = Color.FromArgb(100, Color.White);

            // Shine over the top half of the face. Example: at height 30 it is 15 pixels tall.
            Rectangle rc = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, this.Width - 1, this.Height / 2);
            if (Mouse_Down)
            {
                // While the button is pressed, the shine shrinks to (height - 10) / 2, which is 10
                // pixels at height 30, so the button looks pushed in. At a height of 11 or less
                // the rectangle is empty and no shine is drawn.
                rc = new Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, this.Width - 1, (this.Height - 10) / 2);
            }
            if (rc.Height <= 0)
                return;

            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                new System.Drawing.Drawing2D.LinearGradientBrush(rc, clrTop, clrBtm, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rc);
            }
        }

        protected virtual void DrawBottomShine(Graphics g)
        {
            // The lower half is split into left and right quarters with mirrored diagonal
            // gradients, so the shine is symmetric about the vertical centre line.
            Rectangle rc = new Rectangle(this.ClientRectangle.Left,
                this.ClientRectangle.Top + this.ClientRectangle.Height / 2, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2);
            Rectangle rc1 = new Rectangle(this.ClientRectangle.Left + this.ClientRectangle.Width / 2,
                this.ClientRectangle.Top + this.ClientRectangle.Height / 2, this.ClientRectangle.Width / 2, this.ClientRectangle.Height / 2);

            Color clrT = this.BackColor;
            Color clrB = Upper_Back;
            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                new System.Drawing.Drawing2D.LinearGradientBrush(rc, clrT, clrB, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal))
            {
                g.FillRectangle(brush, rc);
            }
            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                    new System.Drawing.Drawing2D.LinearGradientBrush(rc1, clrT, clrB, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal))
            {
                g.FillRectangle(brush, rc1);
            }
        }

        /// <summary>
        /// Takes ownership of the brush and the pen. DrawBorder has already disposed the pen by the
        /// time the second Dispose call runs here.
        /// </summary>
        protected virtual void DrawDisable(Graphics g, Brush brush, Pen pen)
        {
            g.FillPath(brush, path);
            DrawBorder(g, pen);
            brush.Dispose();
            pen.Dispose();
            brush = null;
            pen = null;
        }

        protected virtual void DrawString(Graphics g)
        {
            // return if no text to draw
            if (this.Text.Trim() == string.Empty) return;

            //Draw text
            int txtX = 0;
            int txtY = 0;
            int txtW = 0;
            int txtH = 0;

            System.Drawing.Size sz = g.MeasureString(this.Text, this.Font).ToSize();
            // Width and height are clamped to the control size, so the layout rectangle never
            // exceeds the client area.
            txtW = sz.Width > this.Width ? this.Width : sz.Width;
            txtH = sz.Height > this.Height ? this.Height : sz.Height;

            switch (this.TextAlign)
            {
                case ContentAlignment.MiddleCenter:
                    txtX = sz.Width > this.Width ? 0 : (this.Width - sz.Width) / 2;
                    txtY = sz.Height > this.Height ? 0 : (this.Height - sz.Height) / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    txtX = 2;
                    txtY = sz.Height > this.Height ? 0 : (this.Height - sz.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    // Right alignment keeps a 2-pixel margin. Text wider than the control falls
                    // back to x = 0.
                    txtX = sz.Width > this.Width ? 0 : (this.Width - sz.Width) - 2;
                    txtY = sz.Height > this.Height ? 0 : (this.Height - sz.Height) / 2;
                    break;
                default:
                    txtX = sz.Width > this.Width ? 0 : (this.Width - sz.Width) / 2;
                    txtY = sz.Height > this.Height ? 0 : (this.Height - sz.Height) / 2;
                    break;
            }

            Pen p = new Pen(this.ForeColor);

            if (!this.Enabled)
            {
                p.Dispose();
                p = new Pen(Color.Gray);
            }

            // Three extra pixels of width allow for rounding in MeasureString's ToSize, so the
            // last glyph is not wrapped or clipped.
            g.DrawString(this.Text, this.Font, p.Brush, new RectangleF(txtX, txtY, txtW + 3, txtH));
            p.Dispose();
            p = null;
        }
        #endregion Others Drawing

        #region On paint
        protected override void OnPaint(PaintEventArgs pevent)
        {
            //draw border
            Pen p = new Pen(outBorder);

            // DrawDisable disposes the brush in the disabled path; the enabled path disposes it at
            // the end.
            Brush brush = new SolidBrush(this.BackColor);

            if (!this.Enabled)
            {
                DrawDisable(pevent.Graphics, brush, p);
                DrawString(pevent.Graphics); 
                return;
            }

            // Painting order matters: face, then shine, then text, then border, so that the border
            // stays on top of the translucent shine layers.
            pevent.Graphics.FillPath(brush, path);
            DrawUpperShine(pevent.Graphics);//Upper Shine

            if (Focuse)
                DrawBottomShine(pevent.Graphics);//Bottom Shine

            DrawString(pevent.Graphics);//Draw String
            DrawBorder(pevent.Graphics, p);
            brush.Dispose();
        }

        #endregion On paint
    }
}
