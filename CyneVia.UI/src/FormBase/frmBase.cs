/*
 * Provides a base window that draws itself: it paints a background bitmap and clips the window to
 * a rounded rectangle. WndProc suppresses the standard non-client frame and answers hit tests, so
 * the form can be dragged from any point and optionally resized along its edges. oldSize carries
 * the pre-maximize size between the system-command branch, OnResizeEnd and restore. SetBoundsCore
 * and SetClientSizeCore use reflection on private Form and Control fields to keep sizes
 * consistent. The system-menu hook is created in the constructor and disposed in OnClosed, and the
 * system-menu native window lives from OnCreateControl to OnHandleDestroyed.
 */
using Seltezo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using CyneVia.Utility.frmBase;

namespace CyneVia.UI.FormBase
{
    public class frmBase : Form
    {

        /// <summary>
        /// Holds the handle of the most recent region from CreateRoundRectRgn, replaced on every
        /// SetRegion call.
        /// </summary>
        int Rgn;
        System.Drawing.Graphics g;
        /// <summary>
        /// The size to return to on restore. Its Width of 0 is what tells the minimize branch that
        /// nothing has been saved yet.
        /// </summary>
        System.Drawing.Size oldSize;
        /// <summary>
        /// Loaded from an embedded resource once per instance, when the field initializer runs.
        /// </summary>
        private Bitmap _BacklightImg = ImageObject.GetResBitmap("Properties.Resources.all_inside_bkg.png");
        /// <summary>
        /// The values sit in X, Y, Width and Height, but OnPaint reads them back through
        /// Rectangle.FromLTRB. They therefore reach ImageDrawRect.DrawRect as left 10, top 80,
        /// right 10, bottom 70.
        /// </summary>
        private System.Drawing.Rectangle _BacklightLTRB = new System.Drawing.Rectangle(10, 80, 10, 70);
        private Seltezo.SystemMenuNativeWindow _systemMenuNativeWindow;
        private Seltezo.OwnerDrawSystemMenuHook _systemMenuHook;
        public System.Windows.Forms.Panel plBody;
        private int _RgnRadius = 4;//系统窗体圆角R大小
        /// <summary>
        /// When true, WM_NCHITTEST reports edge and corner resize codes; when false, it reports the
        /// caption everywhere.
        /// </summary>
        private bool _IsResize = false;
        private System.ComponentModel.IContainer components = null;

        public enum FormSystemBtn
        {
            /// <summary>
            /// 直角形控制非工作区。
            /// </summary>
            SystemAll,
            /// <summary>
            /// 方形控制非工作区。
            /// </summary>
            SystemNo,
            /// <summary>
            /// 正常按钮
            /// </summary>
            btn_close,
            /// <summary>
            /// 正常按钮+最小化按钮
            /// </summary>
            btn_miniAndbtn_close,
            /// <summary>
            /// 正常按钮+最大化按钮
            /// </summary>
            btn_maxAndbtn_close,
        }

        public frmBase()
        {

            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);              // 控件将自行绘制，而不是通过操作系统来绘制
            this.SetStyle(ControlStyles.DoubleBuffer, true);         //双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);   // 忽略擦出的消息(加上它，在控件重画的时候不会发生闪烁)
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);  // 在缓冲区上重绘，不是直接画在屏幕上(内存中作图，再一次输出，减少了闪烁)
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // If creating the hook throws, the error is shown and _systemMenuHook stays null,
            // which OnClosed checks before disposing.
            try
            {
                _systemMenuHook = new Seltezo.OwnerDrawSystemMenuHook();
            }
            catch (Exception ex)
            {
                MessageBox.Show("HookSystemMenu：" + ex.ToString());
            }
            // ToolStripManager.Renderer is static, so this replaces the renderer for every
            // ToolStrip in the application each time a frmBase is built.
            ToolStripManager.Renderer = new ProfessionalToolStripRendererEx();
        }


        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    // WM_SYSCOMMAND: each branch matches either the Win32 constant or an alternate
                    // literal. Maximize saves the current size; restore reapplies it; minimize
                    // saves only if no size is stored yet. The message still reaches base.WndProc
                    // through the break.
                    case 0x112:
                        if (m.WParam == (IntPtr)Win32.SC_MAXIMIZE || m.WParam.ToInt32() == 61490)
                        {
                            oldSize = this.Size;
                        }
                        else if (m.WParam == (IntPtr)Win32.SC_RESTORE || m.WParam.ToInt32() == 61730) // 要恢复时处理
                        {
                            this.Size = oldSize;
                        }
                        else if (m.WParam == (IntPtr)Win32.SC_MINIMIZE || m.WParam.ToInt32() == 61474)
                        {
                            if (oldSize.Width == 0)
                            {
                                oldSize = this.Size;
                            }
                        }


                        break;
                    // WM_NCCALCSIZE and WM_NCPAINT return without calling base, so Windows neither
                    // computes nor paints a standard frame.
                    case 0x83:
                    case 0x85:
                        return;
                    // Hit testing is answered entirely by the handler below; base never sees it.
                    case 0x84:
                        WM_NCHITTEST(ref m);
                        return;
                    // WM_NCACTIVATE never reaches base, so no active or inactive frame is drawn. A
                    // result of 1 on deactivation lets the deactivation proceed.
                    case 0x86:
                        if (m.WParam == (IntPtr)0)
                        {
                            m.Result = (IntPtr)1; // Deactivate-->Activate 
                        }
                        return;
                }
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                // If the message mentions a handle or initialization within 20 characters either
                // side, the application exits. Every other exception is swallowed, and the message
                // does not reach base.
                string regex = @".{0,20}(句柄|Handle|handle|未初始化|Init|init).{0,20}";
                if (Regex.IsMatch(ex.Message, regex))
                    Application.Exit();
            }
        }
        protected override void OnResizeEnd(System.EventArgs e)
        {
            base.OnResizeEnd(e);
            // Records the size after the user finishes dragging, so a later restore returns to it.
            this.oldSize = this.Size;
        }
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Rebuilds the rounded region before every invalidation, so the clip tracks the
            // current size.
            SetRegion();
            base.OnInvalidated(e);
        }
        /// <summary>
        /// 兼容最大化窗口大小
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="specified"></param>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            Type type = typeof(Form);

            // All three are private framework members looked up by name. If any is missing, the
            // values pass through unchanged.
            FieldInfo sizeFlagsField = type.GetField("FormStateExWindowBoundsWidthIsClientSize", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo stateField = type.GetField("formStateEx", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo restoredWindowBoundsField = type.GetField("restoredWindowBounds", BindingFlags.NonPublic | BindingFlags.Instance);

            if (sizeFlagsField != null && stateField != null && restoredWindowBoundsField != null)
            {
                Rectangle restoreWindowBounds = (Rectangle)restoredWindowBoundsField.GetValue(this);
                BitVector32.Section sizeFlagsSection = (BitVector32.Section)sizeFlagsField.GetValue(this);
                BitVector32 state = (BitVector32)stateField.GetValue(this);

                // When this bit is set in formStateEx, the requested width and height are replaced
                // by restoredWindowBounds.
                if (state[sizeFlagsSection] == 1)
                {
                    // 防止最大化后，resize 会影响 RestoredWindowBounds
                    width = restoreWindowBounds.Width;
                    height = restoreWindowBounds.Height;
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }
        /// <summary>
        /// 兼容无边框窗口大小
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        protected override void SetClientSizeCore(int x, int y)
        {
            // The requested client size is applied as the whole window size. clientWidth and
            // clientHeight are then written directly, so ClientSize reads back the same numbers;
            // for example, 369×211 yields Size 369×211.
            Type ctrlType = typeof(Control);
            Type formType = typeof(Form);

            FieldInfo clientWidthField = ctrlType.GetField("clientWidth", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo clientHeightField = ctrlType.GetField("clientHeight", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo setBoundsSectionField = formType.GetField("FormStateSetClientSize", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo formStateField = formType.GetField("formState", BindingFlags.NonPublic | BindingFlags.Instance);

            if (clientWidthField != null && clientHeightField != null && formStateField != null && setBoundsSectionField != null)
            {
                this.Size = new Size(x, y);
                clientWidthField.SetValue(this, x);
                clientHeightField.SetValue(this, y);

                BitVector32.Section setClientSizeSection = (BitVector32.Section)setBoundsSectionField.GetValue(this);
                // BitVector32 is a struct, so each change to the bit must be written back with
                // SetValue. The bit is set only while OnClientSizeChanged runs.
                BitVector32 state = (BitVector32)formStateField.GetValue(this);
                state[setClientSizeSection] = 1;
                formStateField.SetValue(this, state);

                this.OnClientSizeChanged(EventArgs.Empty);

                state[setClientSizeSection] = 0;
                formStateField.SetValue(this, state);
            }
            else
            {
                base.SetClientSizeCore(x, y);
            }
        }

        /// <summary>
        /// 绘制窗体外型
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing errors are ignored so that base.OnPaint still runs.
            try
            {
                // The Graphics object is stored in a field but is valid only for the duration of
                // this paint call.
                this.g = e.Graphics;
                this.g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                this.g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                ImageDrawRect.DrawRect(g, _BacklightImg, this.ClientRectangle, Rectangle.FromLTRB(_BacklightLTRB.X, _BacklightLTRB.Y, _BacklightLTRB.Width, _BacklightLTRB.Height), 1, 1);
            }
            catch
            {
            }
            base.OnPaint(e);
        }

        private void WM_NCHITTEST(ref Message m)
        {
            // LParam packs screen coordinates, with X in the low word and Y in the high word. They
            // are converted to client coordinates before comparing against the 8-pixel bands.
            Point point = new Point(Win32.LOWORD(m.LParam.ToInt32()), Win32.HIWORD(m.LParam.ToInt32()));
            point = this.PointToClient(point);
            if (_IsResize)
            {
                // The 8-pixel band along each edge resizes, and corners take priority over sides.
                // For example, on a 369-high window a point with Y of 361 or more near the left
                // edge gives HTBOTTOMLEFT.
                if (point.X <= 8)
                {
                    if (point.Y <= 8)
                        m.Result = (IntPtr)Win32.HitTest.HTTOPLEFT;
                    else if (point.Y >= (this.Height - 8))
                        m.Result = (IntPtr)Win32.HitTest.HTBOTTOMLEFT;
                    else
                        m.Result = (IntPtr)Win32.HitTest.HTLEFT;
                }
                else if (point.X >= (this.Width - 8))
                {
                    if (point.Y <= 8)
                        m.Result = (IntPtr)Win32.HitTest.HTTOPRIGHT;
                    else if (point.Y >= (this.Height - 8))
                        m.Result = (IntPtr)Win32.HitTest.HTBOTTOMRIGHT;
                    else
                        m.Result = (IntPtr)Win32.HitTest.HTRIGHT;
                }
                else if (point.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HitTest.HTTOP;
                }
                else if (point.Y >= (this.Height - 8))
                    m.Result = (IntPtr)Win32.HitTest.HTBOTTOM;
                else
                    m.Result = (IntPtr)Win32.HitTest.HTCAPTION;
            }
            else
            {
                // Without resizing, every point that reaches the form reports caption, so dragging
                // anywhere moves the window.
                m.Result = (IntPtr)Win32.HitTest.HTCAPTION;
            }
        }
        protected void SetRegion()
        {
            // For a 369×211 client this gives a region from (5,5) to (365,207) with 4-pixel
            // corners, trimming 5 pixels on the left and top and 4 on the right and bottom.
            Rgn = Win32.CreateRoundRectRgn(5, 5, this.ClientRectangle.Width - 4, this.ClientRectangle.Height - 4, _RgnRadius, _RgnRadius);
            // The true argument makes Windows redraw the window after the region changes.
            Win32.SetWindowRgn(this.Handle, Rgn, true);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The native window is created once, but a separator is appended every time this
            // method runs.
            if (_systemMenuNativeWindow == null)
            {
                _systemMenuNativeWindow = new SystemMenuNativeWindow(this);
            }
            _systemMenuNativeWindow.AppendSeparator();
        }
        /// <summary>
        /// The hook is created in the constructor and disposed here at close; if its creation
        /// failed, the field is null and there is nothing to dispose.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (_systemMenuHook != null)
                _systemMenuHook.Dispose();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (_systemMenuNativeWindow != null)
            {
                // Nulling the field lets OnCreateControl build a fresh native window if the handle
                // is created again.
                _systemMenuNativeWindow.Dispose();
                _systemMenuNativeWindow = null;
            }
        }

        private void frmBase_Resize(object sender, EventArgs e)
        {
            // Refresh repaints, and its invalidation resets the region, before plBody is moved.
            // plBody stays inset 8 pixels on each side; for example, a 369×211 form puts it at
            // (8,8) with size 353×195.
            this.Refresh();
            plBody.Left = 8;
            plBody.Top = 8;
            plBody.Width = this.Width - 16;
            plBody.Height = this.Height - 16;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Resize handler is attached after ClientSize is set, so that assignment, routed
        /// through SetClientSizeCore, does not move plBody. Its designer location and size stand
        /// until the first resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.plBody = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = System.Drawing.SystemColors.ControlText;
            this.plBody.Location = new System.Drawing.Point(36, 30);
            this.plBody.Name = "plBody";
            this.plBody.Size = new System.Drawing.Size(149, 118);
            this.plBody.TabIndex = 1;
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(369, 211);
            this.Controls.Add(this.plBody);
            this.Name = "frmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase";
            this.Resize += new System.EventHandler(this.frmBase_Resize);
            this.ResumeLayout(false);
        }
    }
}
