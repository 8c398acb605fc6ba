using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Principal;

namespace Uninstall
{
    /// <summary>
    /// Wraps the WinINet cookie store used by Internet Explorer; methods are static and keep no
    /// state.
    /// </summary>
    public class CookieHelper
    {
        #region 使用平台Invocation管理器(PInvoke)获取Cookie
        // 定义InternetGetCookieEx方法的相关信息
        [DllImport(@"wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool InternetGetCookieEx(
            string pchURL,
            string pchCookieName,
            StringBuilder pchCookieData,
            ref uint pcchCookieData,
            int dwFlags,
            IntPtr lpReserved);

        //读取IE Cookie时用到的常量
        const int INTERNET_COOKIE_HTTPONLY = 0x00002000;
        public static string GetCookies(string url)
        {
            // Buffer size in characters; WinINet updates datasize to the length it needed or
            // wrote.
            uint datasize = 100000;
            StringBuilder cookieData = new StringBuilder((int)datasize);
            // The HTTPONLY flag lets HttpOnly cookies be returned as well; any failure yields
            // null.
            if (InternetGetCookieEx(url, null, cookieData, ref datasize, INTERNET_COOKIE_HTTPONLY, IntPtr.Zero))
            {
                return cookieData.ToString();
            }
            return null;
        }
        #endregion
        #region 删除指定的Cookie
        public static void DeleteCookie(string url)
        {
            // 获取IE缓存Cookie的目录，index.dat文件的相对路径，这个文件的内容代表了IE缓存文件中每个文件的访问记录和存储位置
            string cookiesDir = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
            string host = new Uri(url).Host;
            // index.dat is opened with ReadWrite sharing because the browser may hold it open.
            using (FileStream fs = new FileStream(Path.Combine(cookiesDir, @"index.dat"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                string content = Encoding.Default.GetString(buffer);
                int pos = content.IndexOf("@" + host);

                if (pos == -1)
                    pos = content.IndexOf("@" + host.Substring(host.IndexOf('.') + 1));
                if (pos == -1) return;

                // The name ends at ".txt"; fileEnd - pos + 3 keeps those four characters after
                // "@".
                int fileEnd = content.IndexOf(".txt", pos + 1);
                // 倒找该文件的名称，以获取含"@host.txt"部分的名称
                pos = content.LastIndexOf('@', fileEnd);

                string fileName = content.Substring(pos + 1, fileEnd - pos + 3).TrimStart('?');            // 取出文件名部分
                // 接着，去掉文件名的前缀部分，直到间隔符':'为止
                pos = content.LastIndexOf(":", pos);
                int prefixEndPos = content.IndexOf('@', ++pos);
                string prefix = content.Substring(pos, prefixEndPos - pos);

                // 删除该文件
                content = string.Format("{0}@{1}", prefix, fileName);
                File.Delete(Path.Combine(cookiesDir, content));
            }
        }
        #endregion
    }
}
