using System;
using System.Drawing;
using System.Windows.Forms;
using CyneVia.Model.Ott;
using CyneVia.UI.FormBase;
using CyneVia.UI.MainSet;

namespace CyneVia.UI
{
    /// <summary>
    /// The main window. It holds the play request; its quality button opens the quality popup on
    /// that request. The player control itself is not hosted: Mono cannot show an ActiveX control.
    /// </summary>
    public class Player : frmBase
    {
        /// <summary>
        /// True while a quality popup is open; the popup clears it when it closes.
        /// </summary>
        public static bool ShowFilmQuality = false;

        private OttClient request = new OttClient();
        private Button btnQuality;

        public Player()
        {
            btnQuality = new Button();
            btnQuality.Name = "btnQuality";
            btnQuality.FlatStyle = FlatStyle.Flat;
            btnQuality.ForeColor = Color.White;
            btnQuality.Size = new Size(60, 24);
            btnQuality.Location = new Point(plBody.Width - 70, plBody.Height - 60);
            btnQuality.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            btnQuality.Click += new EventHandler(btnQuality_Click);
            plBody.Controls.Add(btnQuality);
            this.ClientSize = new Size(640, 400);
            this.Text = "IxriVoPlayer";
            ShowQualityName();
        }

        private void btnQuality_Click(object sender, EventArgs e)
        {
            if (ShowFilmQuality)
                return;
            ShowFilmQuality = true;
            frmFilmQuality quality = new frmFilmQuality(ref request);
            quality.filmquality += new frmFilmQuality.filmQualityHandle(ShowQualityName);
            quality.Show(this);
            Point centre = btnQuality.PointToScreen(new Point(btnQuality.Width / 2, 0));
            quality.SetLocation(quality, centre.X, this.Bottom, WindowState == FormWindowState.Maximized ? "Narrow" : "");
        }

        /// <summary>
        /// The button shows the request's quality as the popup's labels name it.
        /// </summary>
        private void ShowQualityName()
        {
            btnQuality.Text = request.f == OttClient.Fmt.AutoMatic ? "自适应" : request.f.ToString();
        }
    }
}
