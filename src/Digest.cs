using System.Security.Cryptography;
using System.Text;

namespace DataPanel
{
    /// <summary>
    /// 签名摘要: lower-case hex MD5 of a UTF-8 text, as the game server checks it.
    /// </summary>
    public static class Digest
    {
        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
