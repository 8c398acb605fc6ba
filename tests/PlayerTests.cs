using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyneVia.Model.Ott;
using CyneVia.UI;
using CyneVia.UI.FormBase;
using CyneVia.UI.MainSet;
using Xunit;

namespace CyneVia.Tests
{
    public class PlayerTests
    {
        internal static T Get<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field throws
            // NullReferenceException here.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static void Click(Control c)
        {
            // The protected OnClick is invoked directly, so Click handlers run even on a Label,
            // which has no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        static frmFilmQuality OpenPopup()
        {
            // SingleOrDefault throws when two popups are open, so each call also checks there is
            // at most one.
            return Application.OpenForms.OfType<frmFilmQuality>().SingleOrDefault();
        }

        [Fact]
        public void QualityButtonOpensOnePopupWhoseChoiceTheButtonShows()
        {
            using (Player player = new Player())
            {
                player.Show();
                Button button = Get<Button>(player, "btnQuality");
                Assert.Equal("自适应", button.Text);

                button.PerformClick();
                frmFilmQuality popup = OpenPopup();
                Assert.NotNull(popup);
                // ShowFilmQuality is static, so it is shared by every test in the process.
                Assert.True(Player.ShowFilmQuality);
                Assert.Same(player, popup.Owner);
                // A second click while the popup is open must not open another.
                button.PerformClick();
                Assert.Single(Application.OpenForms.OfType<frmFilmQuality>());

                // Choosing a row sets the request's format, relabels the button and closes the
                // popup, clearing the flag.
                Click(Get<Label>(popup, "lblK1200"));
                Assert.Equal(OttClient.Fmt.高清, Get<OttClient>(player, "request").f);
                Assert.Equal("高清", button.Text);
                Assert.Null(OpenPopup());
                Assert.False(Player.ShowFilmQuality);
            }
        }

        /// <summary>
        /// Runs the message loop until done says so, or ms have passed.
        /// </summary>
        internal static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                // DoEvents runs queued messages such as activation and closing on this thread.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // done is checked once more so a success on the last round still counts.
            return done();
        }

        [Fact]
        public void PopupStaysWhileInFrontAndClosesWhenAnotherWindowComesToTheFront()
        {
            using (Player player = new Player())
            {
                player.Show();
                // Closing follows activation, so the player must really be active before the popup
                // opens.
                Assert.True(Pump(() => Form.ActiveForm == player, 3000));
                Get<Button>(player, "btnQuality").PerformClick();
                frmFilmQuality popup = OpenPopup();

                // With no other window activated the popup must stay for the whole second.
                Assert.False(Pump(() => popup.IsDisposed, 1000));
                player.Activate();
                Assert.True(Pump(() => popup.IsDisposed, 3000));
                Assert.False(Player.ShowFilmQuality);
            }
        }

        [Theory]
        [InlineData(OttClient.Fmt.流畅, "pbK400")]
        [InlineData(OttClient.Fmt.标清, "pbK800")]
        [InlineData(OttClient.Fmt.高清, "pbK1200")]
        [InlineData(OttClient.Fmt.超清, "pbM2")]
        [InlineData(OttClient.Fmt.AutoMatic, "pbAutoMatic")]
        public void PopupTicksOnlyTheCurrentQuality(OttClient.Fmt quality, string ticked)
        {
            OttClient model = new OttClient { f = quality };
            using (frmFilmQuality popup = new frmFilmQuality(ref model))
                foreach (string pb in new[] { "pbK400", "pbK800", "pbK1200", "pbM2", "pbAutoMatic" })
                    Assert.Equal(pb == ticked, Get<PictureBox>(popup, pb).Image != null);
        }

        [Theory]
        [InlineData(0, "plM2")]
        [InlineData(1, "plK400")]
        [InlineData(2, null)]
        public void PopupHidesTheRowItsVideoTypeHides(int videoType, string hidden)
        {
            // VideoType 0 hides the M2 row, 1 the K400 row, 2 none.
            OttClient model = new OttClient { VideoType = videoType };
            using (frmFilmQuality popup = new frmFilmQuality(ref model))
            {
                // Shown first, since Visible reads false for every panel of a hidden form.
                popup.Show();
                foreach (string pl in new[] { "plK400", "plK800", "plK1200", "plM2", "plAutoMatic" })
                    Assert.Equal(pl != hidden, Get<Panel>(popup, pl).Visible);
                Click(Get<Label>(popup, "lblAutoMatic"));
            }
        }

        [Fact]
        public void PopupRaisesItsEventOnlyWhenTheQualityChanges()
        {
            OttClient model = new OttClient { f = OttClient.Fmt.超清 };
            int raised = 0;
            // model is passed by ref, so the popup writes the new choice back into it.
            frmFilmQuality same = new frmFilmQuality(ref model);
            same.filmquality += () => raised++;
            same.Show();
            // Clicking the quality already chosen closes the popup without raising the event.
            Click(Get<Label>(same, "lblM2"));
            Assert.Equal(0, raised);
            Assert.True(same.IsDisposed);

            frmFilmQuality other = new frmFilmQuality(ref model);
            other.filmquality += () => raised++;
            other.Show();
            Click(Get<Label>(other, "lblAutoMatic"));
            Assert.Equal(1, raised);
            Assert.Equal(OttClient.Fmt.AutoMatic, model.f);
        }

        [Fact]
        public void SetLocationCentresOnTheButtonAboveThePlayersBottom()
        {
            using (frmFilmQuality popup = new frmFilmQuality())
            {
                popup.Size = new Size(105, 150);
                popup.SetLocation(popup, 500, 600, "");
                // x = 500 - 105 / 2 = 448 with integer division; y = 600 - 150 = 450; "Narrow"
                // lifts it a further 100, to 350.
                Assert.Equal(new Point(448, 450), popup.Location);
                popup.SetLocation(popup, 500, 600, "Narrow");
                Assert.Equal(new Point(448, 350), popup.Location);
            }
        }

        static void SysCommand(frmBase form, int command)
        {
            // 0x112 is WM_SYSCOMMAND with the command in WParam; WndProc is invoked directly so
            // frmBase handles it without the window manager.
            Message m = Message.Create(form.Handle, 0x112, (IntPtr)command, IntPtr.Zero);
            typeof(frmBase).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { m });
        }

        [Fact]
        public void FrmBaseRestoresTheSizeKeptBeforeMaximizeOrMinimize()
        {
            using (Player player = new Player())
            {
                player.Show();
                player.Size = new Size(500, 300);
                SysCommand(player, 0xF030);      // maximize keeps the size
                player.Size = new Size(900, 700);
                SysCommand(player, 0xF120);      // restore puts it back
                Assert.Equal(new Size(500, 300), player.Size);

                player.Size = new Size(600, 350);
                SysCommand(player, 0xF020);      // minimize keeps no new size once one is kept
                player.Size = new Size(900, 700);
                SysCommand(player, 0xF120);
                Assert.Equal(new Size(500, 300), player.Size);
            }
        }

        [Fact]
        public void FrmBasePaintRaisesThePaintEvent()
        {
            using (Player player = new Player())
            {
                bool painted = false;
                player.Paint += (s, e) => painted = true;
                player.Show();
                player.Refresh();
                // Refresh queues the paint, so the loop is pumped until it arrives.
                Assert.True(Pump(() => painted, 2000));
            }
        }

        [Fact]
        public void RestartHelperStartsThePlayerBesideItAfterTwoSeconds()
        {
            // Mono takes the started player's folder from the path the helper gives it
            // (folder + "\\IxriVoPlayer.exe"), so MONO_PATH and LD_LIBRARY_PATH name the folder.
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            ProcessStartInfo start = new ProcessStartInfo("mono", "CyneVia.CWReStart.exe") { UseShellExecute = false, WorkingDirectory = folder };
            start.EnvironmentVariables["MONO_PATH"] = folder;
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = folder;
            Stopwatch watch = Stopwatch.StartNew();
            using (Process helper = Process.Start(start))
                helper.WaitForExit(20000);
            // The helper waits at least 2 s before starting the player; a quicker exit means the
            // wait was skipped.
            Assert.True(watch.ElapsedMilliseconds >= 2000);
            // The started player gets time to appear in /proc.
            Thread.Sleep(2000);
            // Players are found by command line, which carries the backslashed path; all are
            // killed before the count check so a failure leaves none running.
            int[] players = Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d))
                .Where(d => d.All(char.IsDigit) && File.Exists("/proc/" + d + "/cmdline")
                    && File.ReadAllText("/proc/" + d + "/cmdline").Contains(folder + "\\IxriVoPlayer.exe"))
                .Select(int.Parse).ToArray();
            foreach (int pid in players)
                Process.GetProcessById(pid).Kill();
            Assert.Single(players);
        }
    }
}
