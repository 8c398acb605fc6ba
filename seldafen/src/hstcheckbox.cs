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
    /// Checkbox drawn by hand: a square box of side (height - 4) at (2, 2), with a hover shine, a
    /// check fill, an upper shine and a pressed overlay, and text placed to the right of the box.
    /// </summary>
    public class hstcheckbox : System.Windows.Forms.CheckBox
    {
        #region Private Member
        bool Focuse;
        bool Mouse_Down;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Inset in pixels of the check fill from each box edge. Negative values are not rejected,
        /// and a large value makes the fill size zero or negative.
        /// </summary>
        int _checkRadiusPadding = 3;

        Color _BoxClr = Color.YellowGreen;
        Color _upperShine = Color.FromArgb(100, Color.White);
        Color _bottomShine = Color.FromArgb(200, Color.White);
        Color _mouseDownColor = Color.White;

        Color _outerBorder = Color.DarkGreen;
        Color _checkboxClr = Color.DarkGreen;
        #endregion Private Member

        public hstcheckbox()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        #region properties
        public Color CheckedColor
        {
            get
            {
                return _checkboxClr;
            }
            set
            {
                _checkboxClr = value;
            }
        }
     
        public Color CheckBoxBorderColor
        {
            get
            {
                return _outerBorder;
            }
            set
            {
                _outerBorder = value;
            }
        }
        public Color MouseDownColor
        {
            get
            {
                return _mouseDownColor;
            }
            set
            {
                _mouseDownColor = value;
            }
        }
        public Color CHeckBoxBottomShineColor
        {
            get
            {
                return _bottomShine;
            }
            set
            {
                _bottomShine = value;
            }
        }
        public Color CheckBoxUpperShineColor
        {
            get
            {
                return _upperShine;
            }
            set
            {
                _upperShine = value;
            }
        }
        public Color CheckBoxBackColor
        {
            get
            {
                return _BoxClr;
            }
            set
            {
                _BoxClr = value;
            }
        }
        public int CheckedRadiusPadding
        {
            get
            {
                return _checkRadiusPadding;
            }
            set
            {
                _checkRadiusPadding = value;
            }
        }
        #endregion properties

        #region On paint
        protected override void OnPaint(PaintEventArgs pevent)
        {
            Brush brush = null;
            Pen pen = null;

            // The brush and pen passed here are null locals. Each Draw method creates and disposes
            // its own, so the arguments only act as scratch variables.
            DrawBack(pevent.Graphics, brush);

            DrawBox(pevent.Graphics, pen, brush);

            DrawString(pevent.Graphics);
        }
        //Draw String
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
            // The text width is limited to the width left after the box, which is taken as height
            // - 7.
            txtW = sz.Width > this.Width - (this.Height - 7) ? this.Width - (this.Height - 7) : sz.Width;
            txtH = sz.Height > this.Height  ? this.Height : sz.Height;

            switch (this.TextAlign)
            {
                case ContentAlignment.MiddleCenter:
                    // Centre and default alignment centre the text in the width right of the box.
                    // Example: width 200, height 20, text 80 wide gives 20 + (200 - 20 - 80) / 2 =
                    // 70. If the text is wider than width - height, x falls back to 0, so the text
                    // overlaps the box.
                    txtX = sz.Width > this.Width - (this.Height) ? 0 : this.Height + (this.Width - this.Height - sz.Width) / 2;
                    txtY = sz.Height > this.Height  ? 0 : (this.Height - sz.Height) / 2 + 1;
                    break;
                case ContentAlignment.MiddleLeft:
                    // Left alignment starts the text one control height in, which clears the box
                    // of side height - 4 plus its 2-pixel offset.
                    txtX = this.Height;
                    txtY = sz.Height > this.Height  ? 0 : (this.Height - sz.Height) / 2 + 1;
                    break;
                case ContentAlignment.MiddleRight:
                    txtX = sz.Width > this.Width - (this.Height) ? 0 : (this.Width - sz.Width) - 2;
                    txtY = sz.Height > this.Height  ? 0 : (this.Height - sz.Height) / 2 + 1;
                    break;
                default:
                    txtX = sz.Width > this.Width - (this.Height) ? 0 : this.Height + (this.Width - this.Height - sz.Width) / 2;
                    txtY = sz.Height > this.Height  ? 0 : (this.Height - sz.Height) / 2 + 1;
                    break;
            }

            Pen p = new Pen(this.ForeColor);

            if (!this.Enabled)
            {
                p.Dispose();
                p = new Pen(Color.Gray);
            }

            g.DrawString(this.Text, this.Font, p.Brush, new RectangleF(txtX, txtY, txtW + 3, txtH));
            p.Dispose();
            p = null;
        }      
        #endregion On paint

        #region Others Drawing

        protected virtual void DrawBox(Graphics g, Pen pen, Brush brush)
        {
            //back fill of the box
            brush = new SolidBrush(_BoxClr);
            pen = new Pen(_outerBorder);

            Color T_logo = Color.Red;
            Color B_logo = Color.Red;

            // The box side comes only from the height, so the box is square whatever the width.
            // Example: at height 20 the box is 16x16 at (2, 2).
            g.FillRectangle(brush, new Rectangle(2, 2, 
                this.ClientRectangle.Height - 4, this.ClientRectangle.Height - 4));

            if (Focuse)
            {
                T_logo = _BoxClr;
                B_logo = _bottomShine;
                // Hover shine covering the lower half of the box, split into two quarters with
                // mirrored diagonal gradients, in the same way as the button's bottom shine.
                Rectangle rc = new Rectangle(this.ClientRectangle.Left + 2, this.ClientRectangle.Top + 2 + ((this.ClientRectangle.Height - 4) / 2),
                    (this.ClientRectangle.Height - 4) / 2,
                    (this.ClientRectangle.Height - 4) / 2);

                Rectangle rc1 = new Rectangle(this.ClientRectangle.Left + 2 + (this.ClientRectangle.Height - 4) / 2, this.ClientRectangle.Top + 2 +((this.ClientRectangle.Height - 4) / 2),
                    (this.ClientRectangle.Height - 4) / 2, (this.ClientRectangle.Height - 4) / 2);

                using (LinearGradientBrush bg = new LinearGradientBrush(rc, T_logo, B_logo, LinearGradientMode.ForwardDiagonal))
                    g.FillRectangle(bg, rc);
                using (LinearGradientBrush bgb =
                   new LinearGradientBrush(rc1, T_logo, B_logo, LinearGradientMode.BackwardDiagonal))
                    g.FillRectangle(bgb, rc1);
            }

            //Check mark

            if (this.CheckState == CheckState.Checked)
            {
                // The check fill is inset by the padding on every side, with one extra pixel.
                // Example: height 20 and padding 3 gives a 11x11 square at (5, 5).
                Rectangle ck = new Rectangle(2 + _checkRadiusPadding,//x
                    2 + _checkRadiusPadding,//y
                    this.ClientRectangle.Height - 4 - (_checkRadiusPadding * 2) + 1,
                    this.ClientRectangle.Height - 4 - (_checkRadiusPadding * 2) + 1);
                // The box brush is disposed before the check brush replaces it; the check brush is
                // disposed at the end.
                brush.Dispose();
                brush = new SolidBrush(_checkboxClr);
                g.FillRectangle(brush, ck);
            }

            //Upper Shine of the box
            T_logo = _upperShine;
            B_logo = Color.FromArgb(10, _upperShine);

            // The shine over the top half fades from T_logo to the nearly transparent B_logo.
            using (LinearGradientBrush bg =
                    new LinearGradientBrush(new Rectangle(2, 2, 
                        this.ClientRectangle.Height - 4, (this.ClientRectangle.Height - 4) / 2), T_logo, B_logo, LinearGradientMode.Vertical))
                g.FillRectangle(bg, new Rectangle(2, 2, this.ClientRectangle.Height - 4, (this.ClientRectangle.Height - 4) / 2));
            if (Mouse_Down)
            {

                //Down Shine of the Box

                Rectangle rc = new Rectangle(2, 2, this.ClientRectangle.Height - 4, this.ClientRectangle.Height - 4);
                // While pressed, a full diagonal gradient covers the check and the shine.
                using (LinearGradientBrush bg = new LinearGradientBrush(rc, _BoxClr, _mouseDownColor, LinearGradientMode.ForwardDiagonal))
                    g.FillRectangle(bg, rc);
            }
            // The border is drawn last, so it stays visible over every fill.
            g.DrawRectangle(pen, new Rectangle(2, 2, this.ClientRectangle.Height - 4, this.ClientRectangle.Height - 4));
            brush.Dispose();
            pen.Dispose();
            brush = null;
            pen = null;
        }
        protected virtual void DrawBack(Graphics g, Brush brush)
        {
            brush = new SolidBrush(this.BackColor);
            g.FillRectangle(brush, this.ClientRectangle);
            brush.Dispose();
            brush = null;
        }
        #endregion Others Drawing

        #region Controll method

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            Focuse = true;
            this.Invalidate();

            base.OnMouseEnter(eventargs);
        }
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            Focuse = false;
            this.Invalidate();

            base.OnMouseLeave(eventargs);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            Focuse = true;
            this.Invalidate();

            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            Focuse = false;
            this.Invalidate();

            base.OnLostFocus(e);
        }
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
        #endregion Controll method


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
    }
}
