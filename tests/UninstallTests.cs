using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CyneVia.Tests
{
    public class UninstallTests : CookieFolder
    {
        /// <summary>
        /// The product's uninstall is started with this text, and the output must contain it.
        /// </summary>
        const string Removed = "/x {0603AC4A-DD8F-4FA2-8838-AAFFAC500EE8}";
        static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Runs Uninstall.exe as README's start command does, in the cookie folder; what it and the
        /// Uninstall1 stand-in print, or null while it still waits after 3 s.
        /// </summary>
        static string Run(string exe)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // The stubs folder goes ahead of PATH, so its programs win over any of the same name.
            start.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(bin, "../../stubs")) + ":" + Environment.GetEnvironmentVariable("PATH");
            // MONO_IOMAP=all lets Windows-style paths and differing case resolve on a
            // case-sensitive file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process uninstall = Process.Start(start))
            {
                // A run that waits on its message never exits within 3 s, so it is killed and null
                // returned.
                if (uninstall.WaitForExit(3000))
                    return uninstall.StandardOutput.ReadToEnd();
                uninstall.Kill();
                return null;
            }
        }

        void ServersCookie()
        {
            CookieFile("alice@localhost[1].txt", "localhost/", "username", "alice", "upass", "secret");
            // Without this index.dat entry the cookie file is never found.
            File.WriteAllText("index.dat", "Client UrlCache MMF Ver 5.2\0URL \0Cookie:alice@localhost/\0\0alice@localhost[1].txt\0");
        }

        [Fact]
        public void UninstallDeletesTheServersCookieAndStartsTheProductsUninstall()
        {
            ServersCookie();
            Assert.Contains(Removed, Run(Path.Combine(bin, "Uninstall.exe")));
            Assert.False(File.Exists("alice@localhost[1].txt"));
        }

        [Fact]
        public void UninstallWaitsOnItsMessageAndDoesNothingWhileAPlayerRuns()
        {
            ServersCookie();
            // Copied into the cookie folder under the player's name, so a running player is
            // detected.
            File.Copy("/bin/sleep", "IxriVoPlayer");
            using (Process player = Process.Start(Path.Combine(folder, "IxriVoPlayer"), "30"))
            {
                Assert.Null(Run(Path.Combine(bin, "Uninstall.exe")));
                player.Kill();
            }
            // The file is still there: the waiting uninstall deleted nothing.
            Assert.True(File.Exists("alice@localhost[1].txt"));
        }

        [Fact]
        public void UninstallStartsTheProductsUninstallWithoutServerXml()
        {
            // A copy run from the cookie folder has no server xml beside it, yet must still start
            // the product's uninstall.
            File.Copy(Path.Combine(bin, "Uninstall.exe"), "Uninstall.exe");
            Assert.Contains(Removed, Run(Path.Combine(folder, "Uninstall.exe")));
        }

        static void DeleteCookie(bool player, string url)
        {
            // Player and uninstaller must follow the same lookup rules.
            if (player)
                CyneVia.UI.CookieHelper.DeleteCookie(url);
            else
                Uninstall.CookieHelper.DeleteCookie(url);
        }

        [Theory]
        [InlineData(true, "www.example.com", "www.example")]
        [InlineData(false, "www.example.com", "www.example")]
        [InlineData(true, "example.com", "example")]
        [InlineData(false, "example.com", "example")]
        public void DeleteCookieFindsTheHostOrItsParentDomainInIndexDat(bool player, string indexedHost, string site)
        {
            File.WriteAllText("index.dat", "Cookie:bob@other.com/\0bob@other[1].txt\0Cookie:alice@" + indexedHost + "/\0\0alice@" + site + "[1].txt\0");
            File.WriteAllText("bob@other[1].txt", "");
            File.WriteAllText("alice@" + site + "[1].txt", "");

            DeleteCookie(player, "http://www.example.com/");

            Assert.False(File.Exists("alice@" + site + "[1].txt"));
            Assert.True(File.Exists("bob@other[1].txt"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeleteCookieReturnsWhenNeitherHostIsInIndexDat(bool player)
        {
            File.WriteAllText("index.dat", "Cookie:bob@other.com/\0bob@other[1].txt\0");
            File.WriteAllText("bob@other[1].txt", "");
            // Neither host is listed: the call returns without throwing and deletes nothing.
            DeleteCookie(player, "http://www.example.com/");
            Assert.True(File.Exists("bob@other[1].txt"));
        }
    }
}
