/*
 * Returns the MD5 of a string as 32 uppercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace JalteTia.Utilitarios
{
    public class UtilitarioMD5
    {
        public static string CalculeMD5Hash(string input)
        {
            var md5 = MD5.Create();
            // ASCII encoding turns each non-ASCII character into '?' before hashing.
            var inputBytes = Encoding.ASCII.GetBytes(input);
            var hash = md5.ComputeHash(inputBytes);

            var sb = new StringBuilder();
            foreach (var b in hash)
                sb.Append(b.ToString("X2"));

            return sb.ToString();
        }
    }
}
