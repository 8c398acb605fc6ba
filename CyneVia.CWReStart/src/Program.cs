/*
 * Launches IxriVoPlayer.exe after a two-second pause, then exits.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace CyneVia.CWReStart
{
    class Program
    {
        static void Main(string[] args)
        {
            Thread.Sleep(2000);
            // Resolved against this executable's folder, not the current working directory.
            Process.Start(Application.StartupPath + "\\IxriVoPlayer.exe");
        }
    }
}
