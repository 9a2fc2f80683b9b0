using System.Security.Cryptography;
using System.Text;

namespace Will
{
    /// <summary>
    /// The hash that passwords, cache names and check values are built from.
    /// </summary>
    public class InitEncrypt
    {
        /// <summary>
        /// MD5 of the text's UTF-8 bytes as 32 lowercase hex characters.
        /// </summary>
        public string _MD5(string InputString)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(InputString));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
