using System.Security.Cryptography;
using System.Text;

namespace CyneVia.Utility
{
    public static class MD5Encryption
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes, as 32 lower-case hex digits.
        /// </summary>
        public static string GetMD5(string text)
        {
            StringBuilder hex = new StringBuilder();
            using (MD5 md5 = MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
            return hex.ToString();
        }
    }
}
