/*
 * Hashes text with SHA-256 into a 64-character lowercase hex string.
 */
using System.Text;

namespace elbelia.common
{
    public static class Security
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text, as lowercase hex.
        /// </summary>
        public static string sha256(string text)
        {
            using (var algorithm = System.Security.Cryptography.SHA256.Create())
            {
                // Null text is hashed as empty instead of throwing.
                var hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                var builder = new StringBuilder(hash.Length * 2);
                // x2 pads each byte to two digits, so 10 gives 0a.
                foreach (var b in hash)
                    builder.Append(b.ToString("x2"));
                return builder.ToString();
            }
        }
    }
}
