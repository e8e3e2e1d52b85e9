/*
 * Hashes a string with MD5 and returns the 16-byte digest as 32 lowercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace SYLAREL.Security
{
    /// <summary>
    /// MD5暗号
    /// </summary>
    public class Md5Cryptogram
    {
        public Md5Cryptogram()
        {
        }

        /// <summary>
        /// ハッシュ化
        /// </summary>
        /// <param name="targetString">暗号化したい文字列</param>
        /// <returns>ハッシュ値</returns>
        public static string Md5Hash(string targetString)
        {
            // Encoding.ASCII replaces characters outside 0–127 with '?' before hashing. A null
            // targetString makes GetBytes throw ArgumentNullException.
            byte[] passByte = Encoding.ASCII.GetBytes(targetString);

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] hashVal = md5.ComputeHash(passByte);

            StringBuilder result = new StringBuilder();
            // "x2" writes each byte as two lowercase hex digits, for example 10 becomes "0a".
            foreach (byte val in hashVal)
                result.Append(val.ToString("x2"));

            return result.ToString();
        }
    }
}
