using System;
using System.Security.Cryptography;
using System.Text;

namespace BRATEVEL.BTD.Common
{
    /// <summary>
    /// The hash that stands for a password on the wire and in the settings file.
    /// </summary>
    public static class PasswordHash
    {
        /// <summary>
        /// Base64 of the SHA-1 hash of the UTF-8 bytes of the password (28 characters), the form
        /// XMLClientSettings.LocalHashEncrypt expects.
        /// </summary>
        public static string GenerateHash(string password)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
        }
    }
}
