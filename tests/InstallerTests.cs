using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace CyneVia.Tests
{
    /// <summary>
    /// OldAppRunInstaller run by the custom-action host's stand-in, as README's commands run it.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        static readonly string installer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomerInstaller.dll");

        /// <summary>
        /// Null both when the Run key is absent and when it has no such value.
        /// </summary>
        static object AutoStart()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
                return key == null ? null : key.GetValue("IxriVoPlayer");
        }

        static void SetAutoStart(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunKey))
                key.SetValue("IxriVoPlayer", path);
        }

        public void Dispose()
        {
            // throwOnMissingValue false keeps Dispose from failing after tests that leave no
            // entry.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunKey))
                key.DeleteValue("IxriVoPlayer", false);
        }

        [Fact]
        public void InstallWithAutoRunWritesThePlayersRunEntryAndUninstallRemovesIt()
        {
            // The entry is TargetDir with the exe name appended: "/opt/cynevia/" gives
            // "/opt/cynevia/IxriVoPlayer.exe".
            Assert.Equal(0, InstallHost.Program.Main(new[] { installer, "/TargetDir=/opt/cynevia/", "/IsAutoRun=1" }));
            Assert.Equal("/opt/cynevia/IxriVoPlayer.exe", AutoStart());

            Assert.Equal(0, InstallHost.Program.Main(new[] { "/u", installer }));
            Assert.Null(AutoStart());
            // A second uninstall with nothing left to remove must still exit 0.
            Assert.Equal(0, InstallHost.Program.Main(new[] { "/u", installer }));
        }

        [Theory]
        [InlineData("/IsAutoRun=0")]
        [InlineData("/Other=1")]
        public void InstallWithoutAutoRunLeavesTheEntryAsItWas(string parameter)
        {
            // An existing entry must survive when IsAutoRun is 0 or absent.
            SetAutoStart("/opt/old/IxriVoPlayer.exe");
            Assert.Equal(0, InstallHost.Program.Main(new[] { installer, "/TargetDir=/opt/cynevia/", parameter }));
            Assert.Equal("/opt/old/IxriVoPlayer.exe", AutoStart());
        }

        [Fact]
        public void InstallFailsWithItsMessageAndCommitsNothingWhileAPlayerRuns()
        {
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            // A copy of sleep named IxriVoPlayer counts as a running player; 30 s outlasts the
            // install.
            File.Copy("/bin/sleep", Path.Combine(copy, "IxriVoPlayer"));
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            using (Process player = Process.Start(Path.Combine(copy, "IxriVoPlayer"), "30"))
            {
                // Output is captured only around the call, so the check reads just the installer's
                // message.
                Console.SetOut(output);
                try
                {
                    Assert.Equal(1, InstallHost.Program.Main(new[] { installer, "/TargetDir=/opt/cynevia/", "/IsAutoRun=1" }));
                }
                finally
                {
                    // Restored and killed in finally, so a failed assert leaves neither the
                    // console redirected nor the process running.
                    Console.SetOut(console);
                    player.Kill();
                    Directory.Delete(copy, true);
                }
            }
            Assert.Contains("请先关闭客户端后再升级", output.ToString());
            // Exit code 1 and no Run entry: nothing was committed.
            Assert.Null(AutoStart());
        }
    }
}
