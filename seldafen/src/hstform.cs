using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace seldafen
{
    public class hstform : System.Windows.Forms.Form
    {
        #region Window Move

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #endregion

        #region Private Field

        private const int BORDER_WIDTH = 5;
        private int m_nBorderWidth = 6;
        private int m_nBorderArcWidth = 6;
        private float m_floOutBorderWidth = 1.0f;
        private int m_nTitleHeight = 30;
        private Size m_szIcon = new Size(16, 16);
        private System.Drawing.Color m_ColOutBorderColor
            = System.Drawing.Color.FromArgb(59, 68, 76);
        private Color m_colCaption = System.Drawing.Color.FromArgb(38, 91, 178);
        private Bitmap m_bmpIcon;
        private GraphicsPath m_getPath;
        private Color m_colCmdButtonBk = System.Drawing.Color.FromArgb(118, 156, 195);
        private Color m_colCmdButtonMouseMove = System.Drawing.Color.FromArgb(51, 163, 255);
        private Color m_colCmdCloseButtonMouseMove = System.Drawing.Color.FromArgb(250, 86, 45);
        private Color m_colCmdCloseButtonNormal = System.Drawing.Color.FromArgb(201, 71, 39);

        private Font m_fntCaption = new Font("Arial", 9.0f, FontStyle.Bold);
        private int m_nCmdButtonWidth = 32;
        private int m_nCmdButtonHeight = 16;
        private int m_nCmdCloseButtonWidth = 38;
        private int m_nCmdAreaXSpace = 10;

        private bool canSnap = false;
        private bool mouseDown = false;
        private bool canResize = false;

        private bool m_boolMouseOnCloseButton = false;
        private bool m_boolMouseOnMinButton = false;
        private bool m_boolMouseOnMaxButton = false;
        private bool m_boolWindowCanBeSnapped = true;

        private bool m_bResizable = true;

        private Rectangle m_rectTitleBarArea;
        private Rectangle m_rectCmdMinButtonArea = Rectangle.Empty;
        private Rectangle m_rectCmdMaxButtonArea = Rectangle.Empty;
        private Rectangle m_rectCmdCloseButtonArea = Rectangle.Empty;
        private Rectangle m_rectResizeArea = Rectangle.Empty;

        private Point prePoint;
        private Point formOrigin;
        private Point newOrigin, newPoint;
        private Point mousePoint = new Point(0, 0);

        private IContainer components;

        #endregion

        public hstform()
        {
            InitializeComponent();

            // The region is built here from the designer size of 207 by 117. Later sizes are
            // handled in OnSizeChanged.
            MakeRoundForm();

            // UserPaint plus AllPaintingInWmPaint sends all drawing through OnPaint. Opaque skips
            // the background erase, so OnPaint must fill every pixel.
            this.SetStyle(
                       ControlStyles.UserPaint |
                       ControlStyles.AllPaintingInWmPaint,
                       true);

            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.StandardClick, true);
            this.SetStyle(ControlStyles.StandardDoubleClick, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);
            this.UpdateStyles();
        }

        public Size IconSize
        {
            get
            {
                return m_szIcon;
            }
            set
            {
                m_szIcon = value;
            }
        }

        public Bitmap ImageIcon
        {
            get
            {
                return m_bmpIcon;
            }
            set
            {
                m_bmpIcon = value;
            }
        }

        public Color CaptionColor
        {
            get
            {
                return m_colCaption;
            }
            set
            {
                m_colCaption = value;
            }
        }

        public Font CaptionFont
        {
            get
            {
                return m_fntCaption;
            }
            set
            {
                m_fntCaption = value;
            }
        }

        protected bool IsMouseInCloseButton
        {
            get
            {
                // An empty rectangle means the button has not been laid out or shown, and it
                // reports no hit.
                if (m_rectCmdCloseButtonArea.IsEmpty == true)
                {
                    return false;
                }
                if (m_rectCmdCloseButtonArea.Contains(mousePoint) == true)
                {
                    return true;
                }
                return false;
            }
        }//IsMouseInCloseButton

        protected bool IsMouseInMinButton
        {
            get
            {
                if (m_rectCmdMinButtonArea.IsEmpty == true)
                {
                    return false;
                }
                if (m_rectCmdMinButtonArea.Contains(mousePoint) == true)
                {
                    return true;
                }
                return false;
            }
        }//IsMouseInMinButton

        protected bool IsMouseInMaxButton
        {
            get
            {
                if (m_rectCmdMaxButtonArea.IsEmpty == true)
                {
                    return false;
                }
                if (m_rectCmdMaxButtonArea.Contains(mousePoint) == true)
                {
                    return true;
                }
                return false;
            }
        }//IsMouseInMaxButton

        protected bool IsMouseInTitleBar
        {
            get
            {
                if (m_rectTitleBarArea.IsEmpty == true)
                {
                    return false;
                }
                if (m_rectTitleBarArea.Contains(mousePoint) == true)
                {
                    return true;
                }
                return false;
            }
        }//IsMouseInTitleBar

        protected bool IsWindowSnappable
        {
            get
            {
                return m_boolWindowCanBeSnapped;
            }
            set
            {
                m_boolWindowCanBeSnapped = value;
            }
        }

        private bool IsPointCloseValue(int nOrg, int nCmp)
        {
            // True when nOrg is strictly within BORDER_WIDTH of nCmp. With 5, values nCmp-4
            // through nCmp+4 match.
            if (nOrg > nCmp - BORDER_WIDTH 
                && nOrg < nCmp + BORDER_WIDTH)
            {
                return true;
            }
            return false;
        }

        protected bool IsMouseInResizeArea
        {
            get
            {
                if (m_rectResizeArea.IsEmpty == true)
                {
                    return false;
                }

                if (m_rectResizeArea.Contains(mousePoint) == true)
                {
                    return true;
                }
                return false;
            }
        }//IsMouseInResizeArea

        public bool IsResizable
        {
            get
            {
                return m_bResizable;
            }
            set
            {
                // The form is repainted only on an actual change. The invalidate is queued before
                // the assignment, so painting sees the new value.
                if (m_bResizable != value)
                {
                    this.Invalidate();
                }
                m_bResizable = value;
            }
        }

        public int TitleHeight
        {
            get
            {
                return m_nTitleHeight;
            }
            set
            {
                // Values of 16 or less are silently ignored, which leaves room for the 16 px icon.
                if (value <= 16)
                    return;
                m_nTitleHeight = value;
            }
        }

        public Color CmdButtonBackColor
        {
            get
            {
                return m_colCmdButtonBk;
            }
            set
            {
                m_colCmdButtonBk = value;
            }
        }

        public Color CmdButtonMoveColor
        {
            get
            {
                return m_colCmdButtonMouseMove;
            }
            set
            {
                m_colCmdButtonMouseMove = value;
            }
        }

        public Color CmdCloseButtonMoveColor
        {
            get
            {
                return m_colCmdCloseButtonMouseMove;
            }
            set
            {
                m_colCmdCloseButtonMouseMove = value;
            }
        }

        public Color CmdCloseButtonNormalColor
        {
            get
            {
                return m_colCmdCloseButtonNormal;
            }
            set
            {
                m_colCmdCloseButtonNormal = value;
            }
        }

        public Color FormOutBorderColor
        {
            get
            {
                return m_ColOutBorderColor;
            }
            set
            {
                m_ColOutBorderColor = value;
            }
        }

        /// <summary>
        /// Form.Icon takes priority over the bitmap. With neither, the size is 0 by 0.
        /// </summary>
        protected virtual Size MeasureNormalIconSize()
        {
            if (this.Icon != null)
            {
                return new Size(this.Icon.Width, this.Icon.Height);
            }
            else if (this.Icon == null && m_bmpIcon != null)
            {
                return new Size(m_bmpIcon.Width, m_bmpIcon.Height);
            }
            else
            {
                return new Size(0, 0);
            }
        }

        /// <summary>
        /// The path goes clockwise from the top-left arc, and each straight line joins the end of
        /// one arc to the start of the next. The caller disposes the result.
        /// </summary>
        protected virtual GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            // d is the diameter of each corner arc. Radius 6 gives 12 px arcs.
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

        /// <summary>
        /// Only the top corners are rounded; the bottom edges meet at square corners.
        /// </summary>
        private GraphicsPath CreateRectangleNotOuterBottom(Rectangle rectangle, int radius)
        {
            GraphicsPath path = new GraphicsPath();

            int l = rectangle.Left;
            int t = rectangle.Top;
            int w = rectangle.Width;
            int h = rectangle.Height;
            int d = radius << 1;

            path.AddArc(l, t, d, d, 180, 90);
            path.AddLine(l + radius, t, l + w - radius, t);
            path.AddArc(l + w - d, t, d, d, 270, 90);
            path.AddLine(l + w, t + radius, l + w, t + h);
            path.AddLine(l + w, t + h, l, t + h);
            path.AddLine(l, t + h, l, t + radius);
            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// The ellipse is grown past the rectangle: shifted left 35% and up 15%, 1.7x wide and 2.3x
        /// tall.
        /// </summary>
        private GraphicsPath CreateEllipse(Rectangle rectangle)
        {
            GraphicsPath path = new GraphicsPath();

            float w = rectangle.Width;
            float h = rectangle.Height;
            RectangleF recf = rectangle;
            recf.X -= w * 0.35f;
            recf.Y -= h * 0.15f;
            recf.Width *= 1.7f;
            recf.Height *= 2.3f;

            path.AddEllipse(recf);
            path.CloseFigure();

            return path;
        }

        protected virtual void MakeRoundForm()
        {
            // The path is made at the form's size when the constructor runs. Later sizes rely on
            // OnSizeChanged rebuilding it.
            if (m_getPath == null)
                m_getPath = CreateRoundRectangle(
                    new Rectangle(0, 0, this.Width, this.Height), m_nBorderArcWidth);
            // The old Region is disposed before a new one is assigned, so each resize does not
            // leave a GDI region handle behind.
            if (this.Region != null)
            {
                this.Region.Dispose();
                this.Region = null;
            }
            this.Region = new System.Drawing.Region(m_getPath);
        }

        /// <summary>
        /// The brush argument is ignored and replaced. The fill uses m_getPath at the form's size.
        /// </summary>
        protected virtual void DrawBackGroundColor(Graphics g, Brush brush)
        {
            brush = new SolidBrush(BackColor);
            g.FillPath(brush, m_getPath);

            brush.Dispose();
            brush = null;  
        }

        protected virtual void DrawOutBorderLine(Graphics g, Pen pen, float width)
        {
            pen = new Pen(m_ColOutBorderColor, width);
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The outer line is drawn one pixel inside the edge, because a full-size path falls
            // outside the clipped region. A white inner line follows one more pixel in.
            using (GraphicsPath outer = CreateRoundRectangle(
                new Rectangle(0, 0, this.Width - 1, this.Height - 1), 
                m_nBorderArcWidth))
            {
                g.DrawPath(pen, outer);
            }

            pen.Dispose();
            pen = null;

            pen = new Pen(Color.White);
            using (GraphicsPath inner = CreateRoundRectangle(
                new Rectangle(1, 1, this.Width - 3, this.Height - 3), 
                m_nBorderArcWidth ))
            {
                g.DrawPath(pen, inner);
            }
            g.SmoothingMode = SmoothingMode.Default;

            pen.Dispose();
            pen = null;
        }

        protected virtual void DrawIcon(Graphics g, Bitmap bmpIcon)
        {
            if (bmpIcon == null || ShowIcon == false)
            {
                return;
            }

            // The icon is centered in the title bar. With height 30 and a 16 px icon, y=7.
            int ypos = (m_nTitleHeight - m_szIcon.Height) / 2;

            g.SmoothingMode = SmoothingMode.HighQuality;
            // The source rectangle is one pixel larger than the bitmap.
            g.DrawImage(bmpIcon, 
                new Rectangle((m_nBorderWidth + (int)m_floOutBorderWidth) 
                    + 2, ypos, m_szIcon.Width, m_szIcon.Height),
                        0, 0, bmpIcon.Width + 1, bmpIcon.Height + 1, GraphicsUnit.Pixel);
            g.SmoothingMode 
                = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        protected virtual void DrawCaption(Graphics g, Brush brush)
        {
            // Captions that are empty or only whitespace draw nothing.
            if (this.Text == String.Empty || this.Text.Trim() == "")
            {
                return;
            }

            SizeF sizef = g.MeasureString(this.Text, m_fntCaption);
            // This must match the icon x in DrawIcon (6+1+2) plus the icon width and a gap. Here
            // that is 6+2+16+5=29.
            int xpos = m_nBorderWidth + 2 + m_szIcon.Width + 5;
            int ypos = (m_nTitleHeight - (int)sizef.Height) / 2;
            // When the form is narrower than the text plus 50, the caption box shrinks to
            // Width-110, which can be zero or negative.
            int width = this.Width < (int)sizef.Width + 50 
                ? this.Width - 110 : (int)sizef.Width + 5; 
            int height = (int)sizef.Height;
            brush = new SolidBrush(m_colCaption);
            g.DrawString(this.Text, m_fntCaption, brush, new Rectangle(
                xpos, ypos, width, height));

            brush.Dispose();
            brush = null;
        }

        protected virtual void DrawCmdButton(Graphics g, Brush brush, Pen pen)
        {
            if (ControlBox == false)
            {
                // With ControlBox off, the button rectangles keep their last values. The drag area
                // then spans from after the icon to the right edge.
                m_rectTitleBarArea = new Rectangle(
                    m_nBorderWidth + m_szIcon.Width + 10, 0,
                    this.Width - (m_nBorderWidth + m_szIcon.Width + 10),
                    m_nTitleHeight);
                return;
            }

            int xpos1 = 0;
            int xpos2 = 0;
            int xpos3 = m_nCmdAreaXSpace;
            int xpos = 0;
            int xwidth = 0;
            bool isLeftSplitter = false;

            // Buttons are laid out from the right edge, with a margin of m_nCmdAreaXSpace. With
            // Width 207, close starts at 207-(38+10)=159, max at 207-(38+32+1+10)=126, and min at
            // 207-(38+32+2+10+32)=93.
            xpos3 = this.Width - (m_nCmdCloseButtonWidth + xpos3);
            xpos = xpos3;
            xwidth += m_nCmdCloseButtonWidth;

            DrawCmdButton(2, g, pen, brush, xpos3);

            if (MaximizeBox == true)
            {
                xpos2 = this.Width - 
                    (m_nCmdCloseButtonWidth + m_nCmdButtonWidth 
                        + 1 + m_nCmdAreaXSpace);
                xpos = xpos2;
                xwidth += m_nCmdButtonWidth;
                DrawCmdButton(1, g, pen, brush, xpos2);
                isLeftSplitter = true;
            }
            else
            {
                // When a button is hidden, 1 is taken off the total width, matching the 1 px
                // overlap between adjacent buttons. All three give 38+32+32=102.
                xwidth--;
            }

            if (MinimizeBox == true)
            {
                if (isLeftSplitter == true)
                {
                    xpos1 = this.Width - (m_nCmdCloseButtonWidth + m_nCmdButtonWidth 
                        + 2 + m_nCmdAreaXSpace + m_nCmdButtonWidth);
                }
                else
                {
                    xpos1 = this.Width - (m_nCmdCloseButtonWidth + m_nCmdButtonWidth 
                        + 1 + m_nCmdAreaXSpace);
                }

                xpos = xpos1;
                xwidth += m_nCmdButtonWidth;
                DrawCmdButton(0, g, pen, brush, xpos1);
            }
            else
            {
                xwidth--;
            }

            // The drag area starts after the icon and stops short of the button group. Example:
            // Width 207 with all buttons gives x=26 and width 207-(26+102+10+4)=65.
            m_rectTitleBarArea = new Rectangle(
                m_szIcon.Width + 5 + m_nBorderWidth, 0,
                this.Width - (m_szIcon.Width + 5 + m_nBorderWidth + xwidth 
                    + m_nCmdAreaXSpace + 4),
                    m_nTitleHeight);

            // xpos holds the leftmost drawn button, so the outline covers the whole group.
            DrawCmdButtonAllOutBorder(g, pen, xpos, xwidth);
        }

        protected virtual void DrawCmdButtonImage(Graphics g, int btnNumber)
        {
            if (ControlBox == false)
            {
                return;
            }

            if (2 == btnNumber)
            {
                if (!m_rectCmdCloseButtonArea.IsEmpty)
                {
                    // In the else branch, X is used and Left is added again, so a button 16 px or
                    // narrower lands at twice its X.
                    int posx = m_rectCmdCloseButtonArea.Width > 16 
                        ? (m_rectCmdCloseButtonArea.Width - 16) / 2 
                            : m_rectCmdCloseButtonArea.X;
                    posx += m_rectCmdCloseButtonArea.Left;

                    int posy = m_rectCmdCloseButtonArea.Height > 16 
                        ? (m_rectCmdCloseButtonArea.Height - 16) / 2 
                            : m_rectCmdCloseButtonArea.Top;

                    // Images are placed at a fixed 16x16 offset inside the button rectangle. With
                    // width 38, posx = xpos+11.
                    g.DrawImage(ResourceImages.ButtonImages.close, posx, posy);
                }
            }
            if (1 == btnNumber)
            {
                if (!m_rectCmdMaxButtonArea.IsEmpty)
                {
                    int posx = m_rectCmdMaxButtonArea.Width > 16 
                        ? (m_rectCmdMaxButtonArea.Width - 16) / 2 
                            : m_rectCmdMaxButtonArea.X;
                    posx += m_rectCmdMaxButtonArea.Left;

                    int posy = m_rectCmdMaxButtonArea.Height > 16 
                        ? (m_rectCmdMaxButtonArea.Height - 16) / 2 
                            : m_rectCmdMaxButtonArea.Top;

                    if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                        g.DrawImage(ResourceImages.ButtonImages.max, posx, posy);
                    else
                        g.DrawImage(ResourceImages.ButtonImages.restore, posx, posy);
                }
            }
            if (btnNumber == 0)
            {
                if (!m_rectCmdMinButtonArea.IsEmpty)
                {
                    int posx = m_rectCmdMinButtonArea.Width > 16 
                        ? (m_rectCmdMinButtonArea.Width - 16) / 2 
                            : m_rectCmdMinButtonArea.X;
                    posx += m_rectCmdMinButtonArea.Left;

                    int posy = m_rectCmdMinButtonArea.Height > 16 
                        ? (m_rectCmdMinButtonArea.Height - 16) / 2 
                            : m_rectCmdMinButtonArea.Top;

                    g.DrawImage(ResourceImages.ButtonImages.min, posx, posy);
                }
            }
        }

        protected virtual void DrawCmdButton(int btnNumber,
            Graphics g, Pen pen, Brush brush, int xpos)
        {
            if (btnNumber == 0)
            {
                if (m_boolMouseOnMinButton == true)
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdButtonMouseMove);
                }
                else
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdButtonBk);
                }
                m_rectCmdMinButtonArea = new Rectangle(xpos, 1, m_nCmdButtonWidth,
                    m_nCmdButtonHeight);
                g.FillRectangle(brush, m_rectCmdMinButtonArea);
                Color clr1 = Color.FromArgb(200, Color.White);
                Color clr2 = Color.FromArgb(20, Color.White);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgradb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new Rectangle(xpos, 1, m_nCmdButtonWidth, 8),
                                clr1, clr2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgradb, 
                        new Rectangle(xpos, 1, m_nCmdButtonWidth, 8));
                }

                // The body is painted again from y=7, over the lower part of the gloss gradient,
                // so the highlight shows only at the top.
                g.FillRectangle(brush, new Rectangle(xpos, 7, 
                    m_nCmdButtonWidth, m_nCmdButtonHeight - 7));
                pen = new Pen(m_ColOutBorderColor);
                // Width+1 makes the outline of min/max overlap the next button by one pixel. Close
                // uses the exact width because it is rightmost.
                g.DrawRectangle(pen, new Rectangle(xpos, 1, 
                    m_nCmdButtonWidth + 1, m_nCmdButtonHeight));

                brush.Dispose();
                brush = null;
                pen.Dispose();
                pen = null;

            }//0
            else if (1 == btnNumber)
            {
                if (m_boolMouseOnMaxButton == true)
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdButtonMouseMove);
                }
                else
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdButtonBk);
                }
                m_rectCmdMaxButtonArea = new Rectangle(xpos, 1, m_nCmdButtonWidth,
                    m_nCmdButtonHeight);
                g.FillRectangle(brush, m_rectCmdMaxButtonArea);
                Color clr1 = Color.FromArgb(200, Color.White);
                Color clr2 = Color.FromArgb(20, Color.White);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgradb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new Rectangle(xpos, 1, m_nCmdButtonWidth, 8),
                                clr1, clr2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgradb,
                        new Rectangle(xpos, 1, m_nCmdButtonWidth, 8));
                }

                g.FillRectangle(brush, new Rectangle(xpos, 7, 
                    m_nCmdButtonWidth, m_nCmdButtonHeight - 7));
                pen = new Pen(m_ColOutBorderColor);
                g.DrawRectangle(pen, new Rectangle(xpos, 1, 
                    m_nCmdButtonWidth + 1, m_nCmdButtonHeight));

                brush.Dispose();
                brush = null;
                pen.Dispose();
                pen = null;
            }//1
            else
            {
                if (m_boolMouseOnCloseButton == true)
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdCloseButtonMouseMove);
                }
                else
                {
                    brush = new System.Drawing.SolidBrush(m_colCmdCloseButtonNormal);
                }
                m_rectCmdCloseButtonArea = new Rectangle(xpos, 1, m_nCmdCloseButtonWidth,
                    m_nCmdButtonHeight);
                g.FillRectangle(brush, m_rectCmdCloseButtonArea);
                Color clr1 = Color.FromArgb(200, Color.White);
                Color clr2 = Color.FromArgb(20, Color.White);
                using (System.Drawing.Drawing2D.LinearGradientBrush lgradb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new Rectangle(xpos, 1, m_nCmdCloseButtonWidth, 8),
                                clr1, clr2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(lgradb,
                        new Rectangle(xpos, 1, m_nCmdCloseButtonWidth, 8));
                }

                g.FillRectangle(brush, 
                    new Rectangle(xpos, 7, m_nCmdCloseButtonWidth, 
                        m_nCmdButtonHeight - 7));
                pen = new Pen(m_ColOutBorderColor);
                g.DrawRectangle(pen, 
                    new Rectangle(xpos, 1, 
                        m_nCmdCloseButtonWidth, m_nCmdButtonHeight));

                brush.Dispose();
                brush = null;
                pen.Dispose();
                pen = null;
            }//2
            DrawCmdButtonImage(g, btnNumber);
        }

        protected virtual void DrawCmdButtonSplitter(Graphics g,
            int btnNumber, int xpos)
        {
            if (ControlBox == false)
            {
                return;
            }

            Color color1 = Color.FromArgb(50, Color.White);
            Color color2 = Color.FromArgb(10, Color.White);

            if (btnNumber == 2)
            {
                if (MaximizeBox == true || MinimizeBox == true)
                {
                    Rectangle rectf
                    = new Rectangle(xpos - 1, 1, 4, m_nCmdButtonHeight);

                    using (System.Drawing.Drawing2D.LinearGradientBrush lineargb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(rectf,
                                color1, color2, LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(lineargb, rectf);
                    }
                }
            }//2
            if (1 == btnNumber)
            {
                {
                    Rectangle rectf = new Rectangle(xpos + (m_nCmdButtonWidth - 3), 1, 
                        4, m_nCmdButtonHeight);

                    using (System.Drawing.Drawing2D.LinearGradientBrush lineargb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(rectf,
                                color2, color1, LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(lineargb, rectf);
                    }
                }                
            }//1
            if (btnNumber == 0)
            {
                {
                    Rectangle rectf = new Rectangle(xpos + (m_nCmdButtonWidth - 2), 1,
                        5, m_nCmdButtonHeight);

                    using (System.Drawing.Drawing2D.LinearGradientBrush lineargb
                            = new System.Drawing.Drawing2D.LinearGradientBrush(rectf,
                                color2, color1, LinearGradientMode.Horizontal))
                    {
                        g.FillRectangle(lineargb, rectf);
                    }
                }                
            }//0
        }

        protected virtual void DrawCmdButtonAllOutBorder(Graphics g, Pen pen,
            int xpos, int boxWidth)
        {
            if (ControlBox == false)
            {
                return;
            }
            pen = new Pen(Color.WhiteSmoke, 1);
            Rectangle rectf = new Rectangle(xpos - 1, 1, boxWidth + 4, m_nCmdButtonHeight + 1);

            g.DrawRectangle(pen, rectf);
            pen.Dispose();
            pen = null;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The resize area is the BORDER_WIDTH square in the bottom-right corner.
            m_rectResizeArea = new Rectangle(this.Width - BORDER_WIDTH, this.Height - BORDER_WIDTH,
                BORDER_WIDTH, BORDER_WIDTH);
            // At 100 px or less the rounded region is left as it was; base.OnSizeChanged still
            // raises SizeChanged.
            if (this.Width <= 100 || this.Height <= 100)
            {
                base.OnSizeChanged(e);
                return;
            }
            // The path is rebuilt before MakeRoundForm, because MakeRoundForm only creates it when
            // it is null. Skipping this keeps the old-size region and clips the resized window.
            if (m_getPath != null)
                m_getPath.Dispose();
            m_getPath = CreateRoundRectangle(
                new Rectangle(0, 0, this.Width, this.Height), m_nBorderArcWidth);
            MakeRoundForm();

            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g;
            Bitmap bmpFormImage = null;
            Bitmap bmpIcon = null;
            Brush brush = null;
            Pen pen = null;

            // Every frame is drawn to an off-screen bitmap at the form's full size and then copied
            // in one blit. With Opaque and AllPaintingInWmPaint set, the background is never
            // erased, so this blit has to cover the whole client area.
            bmpFormImage = new Bitmap(this.Width, this.Height);
            g = Graphics.FromImage(bmpFormImage);

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode 
                = System.Drawing.Drawing2D.InterpolationMode.High;

            // A bitmap set through ImageIcon takes priority over Form.Icon. ToBitmap makes a new
            // bitmap on every paint when the form icon is used; it is disposed after drawing.
            if (m_bmpIcon != null)
            {
                bmpIcon = m_bmpIcon;
            }
            if (this.Icon != null && m_bmpIcon == null)
            {
                bmpIcon = this.Icon.ToBitmap();
            }

            // The order sets the layering: background, then buttons, then the border over the
            // button edges, then the icon and caption on top.
            this.DrawBackGroundColor(g, brush);
            // DrawCmdButton also recomputes m_rectTitleBarArea and the button rectangles. Hit
            // tests read these, so they are valid only after the first paint.
            this.DrawCmdButton(g, brush, pen);
            this.DrawOutBorderLine(g, pen, m_floOutBorderWidth);
            this.DrawIcon(g, bmpIcon);
            this.DrawCaption(g, brush);

            e.Graphics.DrawImageUnscaled(bmpFormImage, 0, 0
                , this.Width, this.Height);

            g.Dispose();
            g = null;
            bmpFormImage.Dispose();
            bmpFormImage = null;
            if (bmpIcon != m_bmpIcon)
                bmpIcon.Dispose();

            base.OnPaint(e);
        }//OnPaint

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The client point is stored for the hit tests. The screen cursor and form origin
                // become the drag anchors.
                mousePoint = new Point(e.X, e.Y);
                this.mouseDown = true;
                prePoint = Cursor.Position;
                formOrigin = this.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.mouseDown = false;
                this.canSnap = false;
                this.canResize = false;
            }

            // The button checks run for the left button only, using the point from the last move
            // or press.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            if (IsMouseInCloseButton == true)
            {
                this.Close();
            }
            // The hover flag is cleared before minimizing, because no mouse-move will come to
            // reset it while the window is minimized.
            if (IsMouseInMinButton == true)
            {
                m_boolMouseOnMinButton = false;
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            if (IsMouseInMaxButton == true)
            {
                // The hover flag is cleared here too, since the max/restore image is redrawn at a
                // new position after the state change.
                m_boolMouseOnMaxButton = false;
                if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {                    
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                else
                {
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point currPoint = new Point(e.X, e.Y);
            Point lastPoint = mousePoint;
            mousePoint = new Point(e.X, e.Y);
            if (this.mouseDown == true)
            {
                // canSnap keeps a drag going once the cursor leaves the title bar, but OnMouseUp
                // only ever clears it. IsMouseInTitleBar is tested against the point just stored,
                // so a drag that outruns the bar stops moving.
                if (IsMouseInTitleBar == true || canSnap == true)
                {
                    newPoint = Cursor.Position;
                    // Drag arithmetic uses screen coordinates from Cursor.Position, not e.X/e.Y.
                    // The client point stays almost fixed while the form follows the cursor.
                    // Example: press at screen (500,300) with origin (400,250), move to (520,310),
                    // and the origin becomes (420,260).
                    newOrigin.X = newPoint.X - prePoint.X + formOrigin.X;
                    newOrigin.Y = newPoint.Y - prePoint.Y + formOrigin.Y;

                    this.Location = newOrigin;
                    // Rebasing both anchors after each step keeps the next delta relative to this
                    // move. Without it, each event would add the whole drag distance again.
                    formOrigin = newOrigin;
                    prePoint = newPoint;

                }//if mouse is in titlebar
                else if ((IsMouseInResizeArea == true || m_boolWindowCanBeSnapped == true)
                        && IsResizable == true)
                {
                    // The size grows by how far the cursor moved since the last move or the press.
                    int nWidth = currPoint.X - lastPoint.X + this.Size.Width;
                    int nHeight = currPoint.Y - lastPoint.Y + this.Size.Height;

                    // Width is checked first, so when both are below 100 only the width is
                    // clamped. The 100 floor matches the limit in OnSizeChanged, below which the
                    // region is not rebuilt.
                    if (nWidth < 100)
                    {
                        nWidth = 100;
                        canResize = false;
                    }
                    else if (nHeight < 100)
                    {
                        nHeight = 100;
                        canResize = false;
                    }
                    else
                    {
                        canResize = true;
                    }
                    this.Size = new Size(nWidth, nHeight);

                    mousePoint = currPoint;
                }
            }//if mouse is down
            else
            {
                // The cursor and hover state update only when no button is held. Each button
                // invalidates only its own rectangle, and only when it enters or leaves hover.
                if (IsMouseInResizeArea == true && IsResizable == true)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }

                if (IsMouseInCloseButton == true)
                {
                    m_boolMouseOnCloseButton = true;
                    this.Invalidate(m_rectCmdCloseButtonArea, false);
                }
                else
                {
                    if (m_boolMouseOnCloseButton == true)
                    {
                        this.Invalidate(m_rectCmdCloseButtonArea, false);
                    }
                    m_boolMouseOnCloseButton = false;
                }
                if (IsMouseInMinButton == true)
                {
                    m_boolMouseOnMinButton = true;
                    this.Invalidate(m_rectCmdMinButtonArea, false);
                }
                else
                {
                    if (m_boolMouseOnMinButton == true)
                    {
                        this.Invalidate(m_rectCmdMinButtonArea, false);
                    }
                    m_boolMouseOnMinButton = false;
                }
                if (IsMouseInMaxButton == true)
                {
                    m_boolMouseOnMaxButton = true;
                    this.Invalidate(m_rectCmdMaxButtonArea, false);
                }
                else
                {
                    if (m_boolMouseOnMaxButton == true)
                    {
                        this.Invalidate(m_rectCmdMaxButtonArea, false);
                    }
                    m_boolMouseOnMaxButton = false;
                }
            }
        }//OnMouseMove

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (this.IsMouseInTitleBar == true)
            {
                if (!this.MaximizeBox)
                    return;
                // A double-click toggles maximize only over the drag area, and only when
                // MaximizeBox is on.
                WindowState = WindowState == FormWindowState.Maximized ?
                    FormWindowState.Normal : FormWindowState.Maximized;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_getPath != null)
                {
                    m_getPath.Dispose();
                }
            }
            base.Dispose(disposing);
        }//Dispose

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // hstform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(209)))), ((int)(((byte)(234)))));
            this.ClientSize = new System.Drawing.Size(207, 117);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "hstform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
    }
}
