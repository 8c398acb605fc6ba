using System;
using System.IO;
using CyneVia.Model.Ott;
using Xunit;

namespace CyneVia.Tests
{
    /// <summary>
    /// Under Mono the cookie folder is the working directory: each test works in a folder of its own.
    /// </summary>
    public abstract class CookieFolder : IDisposable
    {
        /// <summary>
        /// The working directory is captured before the constructor changes it, so Dispose can
        /// always return to it.
        /// </summary>
        readonly string home = Environment.CurrentDirectory;
        protected readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected CookieFolder()
        {
            // The folder must exist before it becomes the working directory, or setting
            // CurrentDirectory throws.
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // The working directory is moved back before the delete, so later tests never run in a
            // removed folder.
            Environment.CurrentDirectory = home;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// An Internet Explorer cookie file: per cookie name, value, host/path, flags, times and "*".
        /// </summary>
        internal static void CookieFile(string name, string hostPath, params string[] cookies)
        {
            string text = "";
            // Arguments come in name/value pairs; an odd count makes the last name's value index
            // out of range and throws.
            for (int i = 0; i < cookies.Length; i += 2)
                text += cookies[i] + "\n" + cookies[i + 1] + "\n" + hostPath + "\n9728\n2764054528\n31091311\n1451362080\n30964536\n*\n";
            File.WriteAllText(name, text);
        }
    }

    public class CookieTests : CookieFolder
    {
        [Fact]
        public void GetUserInfoReadsNameAndPasswordHashFromTheSitesCookies()
        {
            CookieFile("alice@example[1].txt", "example.com/", "username", "alice", "upass", "secret");
            // The second file is another site's, so only alice's cookies may be read for
            // example.com.
            CookieFile("bob@other[1].txt", "other.com/", "username", "bob");
            OttDRM user = new OttDRM();

            Assert.True(CyneVia.UI.CookieHelper.GetUserInfo(user, "http://www.example.com/play"));

            Assert.Equal("alice", user.UserName);
            // PassWord holds a hash of the upass value, not the value itself.
            Assert.Equal("5eb65d433a752f20d1da4eb86c784c8a", user.PassWord);
        }

        [Fact]
        public void GetUserInfoFillsNothingFromASingleCookieAndFailsWithoutAny()
        {
            OttDRM user = new OttDRM();
            Assert.False(CyneVia.UI.CookieHelper.GetUserInfo(user, "http://www.example.com/"));

            // A file with only a username still counts as found (true) but leaves UserName null.
            CookieFile("alice@www.example[1].txt", "www.example.com/", "username", "alice");
            Assert.True(CyneVia.UI.CookieHelper.GetUserInfo(user, "http://www.example.com/"));
            Assert.Null(user.UserName);
        }

        [Fact]
        public void GetUserInfoCutsAValueAtItsSecondEquals()
        {
            // A value keeps only what comes before its own "=": "al=ice" gives "al", and
            // "secret=2" gives the same hash as "secret".
            CookieFile("alice@www.example[1].txt", "www.example.com/", "username", "al=ice", "upass", "secret=2");
            OttDRM user = new OttDRM();
            CyneVia.UI.CookieHelper.GetUserInfo(user, "http://www.example.com/");
            Assert.Equal("al", user.UserName);
            Assert.Equal("5eb65d433a752f20d1da4eb86c784c8a", user.PassWord);
        }

        [Fact]
        public void NoSignInAfterUninstallDeletedTheSitesCookie()
        {
            CookieFile("alice@www.example[1].txt", "www.example.com/", "username", "alice", "upass", "secret");
            // index.dat maps the site to its cookie file; DeleteCookie finds the file only through
            // such an entry.
            File.WriteAllText("index.dat", "Client UrlCache MMF Ver 5.2\0URL \0Cookie:alice@www.example.com/\0\0alice@www.example[1].txt\0");

            Uninstall.CookieHelper.DeleteCookie("http://www.example.com/");

            Assert.False(File.Exists("alice@www.example[1].txt"));
            // The player side reads the same folder, so once the file is gone it finds no user.
            Assert.False(CyneVia.UI.CookieHelper.GetUserInfo(new OttDRM(), "http://www.example.com/"));
        }
    }
}
