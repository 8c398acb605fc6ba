using System;
using System.Drawing;
using System.Windows.Forms;
using CyneVia.UI.Properties;
using CyneVia.Model.Ott;
using System.Threading;
using CyneVia.Utility;
namespace CyneVia.UI.MainSet
{
    public partial class frmFilmQuality : Form
    {
        public frmFilmQuality()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// The quality in the passed model is marked with a tick at once; clicks write back into
        /// this same model instance.
        /// </summary>
        public frmFilmQuality(ref OttClient Model)
            : this()
        {
            ottModel = Model;
            SetQuality();
        }

        OttClient ottModel = new OttClient();

        /// <summary>
        /// Kept public for callers; nothing in this form reads or writes it.
        /// </summary>
        public bool HadFocus = true;

        IntPtr ip;

        Thread thr;

        public event filmQualityHandle filmquality;
        public delegate void filmQualityHandle();

        /// <summary>
        /// VideoType 0 hides the 超清 row and 1 hides the 流畅 row; other values show all rows.
        /// </summary>
        private void frmFilmQuality_Load(object sender, EventArgs e)
        {
            if (ottModel.VideoType == 0)
            {
                plM2.Visible = false;
            }
            else if (ottModel.VideoType == 1)
            {
                plK400.Visible = false;
            }
            // The handle is cached here because the watcher thread compares against it and must
            // not touch the form from its own thread.
            ip = this.Handle;
            // A fixed 105x150 size overrides the designer's 130x181 client size.
            this.Size = new Size(105, 150);
            this.Focus();
            // Starts the polling thread that closes the popup once another window becomes
            // foreground.
            thr = new Thread(Thr_Windows);
            // A background thread, so a close still waiting when the program ends cannot keep it alive.
            thr.IsBackground = true;
            thr.Start();
        }

        private void frmFilmQuality_FormClosed(object sender, FormClosedEventArgs e)
        {
            Player.ShowFilmQuality = false;
        }

        #region Label鼠标事件

        private void Label_MouseEnter(object sender, EventArgs e)
        {
            lblEnter(sender);
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            lblLeave(sender);
        }

        private void Label_Click(object sender, EventArgs e)
        {
            lblClick(sender);
        }

        private void lblEnter(object sender)
        {
            if (sender == lblK400)
            {
                lblK400.ForeColor = Color.FromArgb(80, 180, 182);
            }
            else if (sender == lblK800)
            {
                lblK800.ForeColor = Color.FromArgb(80, 180, 182);
            }
            else if (sender == lblK1200)
            {
                lblK1200.ForeColor = Color.FromArgb(80, 180, 182);
            }
            else if (sender == lblM2)
            {
                lblM2.ForeColor = Color.FromArgb(80, 180, 182);
            }
            else if (sender == lblAutoMatic)
            {
                lblAutoMatic.ForeColor = Color.FromArgb(80, 180, 182);
            }
        }

        private void lblLeave(object sender)
        {
            if (sender == lblK400)
            {
                lblK400.ForeColor = Color.DimGray;
            }
            else if (sender == lblK800)
            {
                lblK800.ForeColor = Color.DimGray;
            }
            else if (sender == lblK1200)
            {
                lblK1200.ForeColor = Color.DimGray;
            }
            else if (sender == lblM2)
            {
                lblM2.ForeColor = Color.DimGray;
            }
            else if (sender == lblAutoMatic)
            {
                lblAutoMatic.ForeColor = Color.DimGray;
            }
        }

        private void lblClick(object sender)
        {
            // A sender that matches no label falls through as AutoMatic.
            OttClient.Fmt filmQuality = OttClient.Fmt.AutoMatic;
            if (sender == lblK400)
            {
                filmQuality = OttClient.Fmt.流畅;
            }
            else if (sender == lblK800)
            {
                filmQuality = OttClient.Fmt.标清;
            }
            else if (sender == lblK1200)
            {
                filmQuality = OttClient.Fmt.高清;
            }
            else if (sender == lblM2)
            {
                filmQuality = OttClient.Fmt.超清;
            }
            else if (sender == lblAutoMatic)
            {
                filmQuality = OttClient.Fmt.AutoMatic;
            }
            // The event fires only when the choice differs from the current one, so picking the
            // ticked row just closes the popup.
            if (filmQuality != ottModel.f)
            {
                ottModel.f = filmQuality;
                if (filmquality != null)
                    filmquality();
            }
            // The watcher is stopped before Close so it does not queue a second close.
            if (thr != null) thr.Abort();
            this.Close();
        }

        #endregion

        /// <summary>
        /// Exactly one tick image is shown; any value outside the five cases leaves the designer
        /// ticks on every row.
        /// </summary>
        private void SetQuality()
        {
            switch (ottModel.f)
            { 
                case OttClient.Fmt.流畅:
                    pbK400.Image = Resources.码率钩钩;
                    pbK800.Image = null;
                    pbK1200.Image = null;
                    pbM2.Image = null;
                    pbAutoMatic.Image = null;
                    break;
                case OttClient.Fmt.标清:
                    pbK400.Image = null;
                    pbK800.Image = Resources.码率钩钩;
                    pbK1200.Image = null;
                    pbM2.Image = null;
                    pbAutoMatic.Image = null;
                    break;
                case OttClient.Fmt.高清:
                    pbK400.Image = null;
                    pbK800.Image = null;
                    pbM2.Image = null;
                    pbK1200.Image = Resources.码率钩钩;
                    pbAutoMatic.Image = null;
                    break;
                case OttClient.Fmt.超清:
                    pbK400.Image = null;
                    pbK800.Image = null;
                    pbK1200.Image = null;
                    pbM2.Image = Resources.码率钩钩;
                    pbAutoMatic.Image = null;
                    break;
                case OttClient.Fmt.AutoMatic:
                    pbK400.Image = null;
                    pbK800.Image = null;
                    pbK1200.Image = null;
                    pbM2.Image = null;
                    pbAutoMatic.Image = Resources.码率钩钩;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Centres the popup horizontally on qualityX and places its bottom edge at playerY, 100
        /// pixels higher in "Narrow" mode; e.g. width 105, qualityX 500, playerY 600, height 150
        /// gives (448, 350) or (448, 450).
        /// </summary>
        public void SetLocation(Form frm, int qualityX,int playerY,string pbFilmMaxTag)
        {
            int x;
            int y;
            if (pbFilmMaxTag == "Narrow")
            {
                x = qualityX - (this.Width / 2);
                y = playerY - this.Height-100;   
            }
            else {
                x = qualityX - (this.Width / 2);
                y = playerY - this.Height;
            }
            frm.Location = new Point(x, y);
        }
        private delegate void CloseWindowsHandle();
        private void Thr_Windows()
        {
            try
            {
                while (true)
                {
                    // Polls every 300 ms, the first time once the window has had 300 ms to come to
                    // the front; when focus leaves this window the close is marshalled onto the UI
                    // thread with BeginInvoke and the loop ends.
                    Thread.Sleep(300);
                    if (WindowHandleAPI.GetCurrentWindowsHandle() != ip)
                    {
                        IAsyncResult iar = this.BeginInvoke(new CloseWindowsHandle(CloseWindow));
                        // Waits until the close has actually run before the thread exits.
                        while (!iar.IsCompleted)
                            Thread.Sleep(150);
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        private void CloseWindow()
        {
            Close();
        }
    }
}
