/*
 * Starts an uninstall unless another process named IxriVoPlayer is running, in which case it shows
 * a message and exits. Before that, it reads a url from server.xml in the startup folder and
 * deletes its cookies, ignoring any failure.
 */
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;

namespace Uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach (Process p in Process.GetProcessesByName("IxriVoPlayer"))
            {
                // Skips the current process, in case it has the same name.
                if (p.Id != Process.GetCurrentProcess().Id)
                {
                    MessageBox.Show("检测到系统当前已开启天威多屏看\r\n请先关闭客户端后再升级!");
                    return;
                }
            }
            // Errors are swallowed so that the uninstall still starts.
            try
            {
                string url = GetXmlString(Application.StartupPath + "\\server.xml", "url");
                if (!string.IsNullOrEmpty(url))
                {
                    CookieHelper.DeleteCookie(url);
                }
            }
            catch { }
            // Passes /x and a product code to Uninstall1 without waiting for it.
            Process.Start("Uninstall1", "/x {0603AC4A-DD8F-4FA2-8838-AAFFAC500EE8}");
            
        }


        /// <summary>
        /// 根据Xml文件返回指定节点的值 
        /// </summary>
        /// <param name="XmlPath">xml文件或路径.</param>
        /// <param name="TagName">节点名</param>
        /// <returns>返回节点值 失败则返回 ""</returns>
        public static string GetXmlString(string XmlPath, string TagName)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With a null resolver, Load does not fetch external DTDs or entities.
                xmldoc.XmlResolver = null;
                xmldoc.Load(XmlPath);
                // Only the first matching element is read. If there is none, xn is null and the
                // exception becomes "".
                XmlNode xn = xmldoc.GetElementsByTagName(TagName)[0];
                return xn.InnerText;
            }
            catch
            {
                return "";
            }
        }
    }
}
