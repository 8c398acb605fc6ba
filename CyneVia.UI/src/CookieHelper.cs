using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using CyneVia.Utility;
using System.Web;

namespace CyneVia.UI
{
    public class CookieHelper
    {
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool InternetGetCookieEx(string pchURL,string pchCookieName, StringBuilder pchCookieData, ref uint pcchCookieData, int dwFlags, IntPtr lpReserved);
        public static string GetCookies(string url)
        {
            // The buffer holds 100000 characters; if the site's cookies need more, the call fails
            // and null is returned.
            uint datasize = 100000;
            StringBuilder cookieData = new StringBuilder((int)datasize);
            // The 0x00002000 flag asks WinINet to include HttpOnly cookies too; without it the
            // login cookies may not be returned.
            if (InternetGetCookieEx(url, null, cookieData, ref datasize, 0x00002000, IntPtr.Zero))
                return cookieData.ToString();
            else return null;
        }
        /// <summary>
        /// 删除cookie
        /// </summary>
        /// <param name="url"></param>
        public static void DeleteCookie(string url)
        {
            string pathCookie = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
            string urlHost = new Uri(url).Host;
            FileStream fs=new FileStream(Path.Combine(pathCookie,"index.dat"),FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
            byte[] buffer=new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            fs.Dispose();
            string content = System.Text.Encoding.Default.GetString(buffer);
            int i = content.IndexOf ("@" +urlHost);
            if(i==-1)
                i = content.IndexOf ("@" +urlHost.Substring (urlHost.IndexOf ('.') + 1));
            if (i == -1)
                return;
            // From the match, the next ".txt" ends the cookie file name of that entry.
            int next=content.IndexOf(".txt",i+1);
            i=content.LastIndexOf ('@', next);
            // Takes the text after the last '@' up to and including "txt" (length next-i+3), e.g.
            // "site[1].txt"; leading '?' bytes are trimmed.
            string fileName=content.Substring (i+1,next-i+3).TrimStart ('?');
            // Steps back to the ':' before that '@' so the user segment between ':' and '@' can be
            // read.
            i = content.LastIndexOf(":", i);
            i++;
            next = content.IndexOf ('@', i);
            // Rebuilds the file name as "user@site[1].txt" inside the Cookies folder.
            content = string.Format("{0}@{1}", content.Substring(i, next - i), fileName);
            File.Delete (Path.Combine(pathCookie,content));
        }

        /// <summary>
        /// Returns true whenever any cookie string came back, even if neither username nor upass
        /// was found; only a null result or an exception gives false.
        /// </summary>
        public static bool GetUserInfo(Model.Ott.OttDRM model,string url)
        {
            try
            {
                string cookie = CookieHelper.GetCookies(url);
                string[] uInfo;
                if (cookie != null)
                {
                    uInfo = cookie.Split(';');
                    // A single cookie is treated as not signed in; at least two ';'-separated
                    // pairs are needed.
                    if (uInfo.Length >= 2)
                        foreach (string s in uInfo)
                            if (s.Trim().StartsWith("username="))
                            {
                                // Only the part between the first and second '=' is kept, so a
                                // value containing '=' is cut short.
                                model.UserName = s.Split('=')[1].Trim ();                               
                            }   
                            else if (s.Trim().StartsWith("upass="))
                            {                               
                                string upass=s.Split ('=')[1].Trim();
                                // The password is stored only as its MD5 hash.
                                model.PassWord =MD5Encryption.GetMD5(upass);
                            }  
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
