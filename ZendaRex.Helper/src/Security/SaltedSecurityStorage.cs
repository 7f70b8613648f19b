using System;
using System.Security.Cryptography;

namespace ZendaRex.Helper.Security
{
    /// <summary>
    /// Stores passwords as a salted PBKDF2 hash: a random salt for each password, both kept as
    /// Base64 in a SaltedSecurity.
    /// </summary>
    public class SaltedSecurityStorage
    {
        private const int SALT_SIZE = 32;
        private const int HASH_SIZE = 64;
        private const int ITERATIONS = 10000;

        public static SaltedSecurity CreatePassword(string password)
        {
            var salt = new byte[SALT_SIZE];
            using (var random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(salt);
            }
            var saltText = Convert.ToBase64String(salt);
            return new SaltedSecurity { SALT = saltText, PASS = GetHash(password, saltText) };
        }

        /// <summary>
        /// False when no hash or salt is stored.
        /// </summary>
        public static bool CheckPassword(string password, string hash, string salt)
        {
            if (string.IsNullOrEmpty(hash) || string.IsNullOrEmpty(salt)) return false;
            return GetHash(password ?? string.Empty, salt) == hash;
        }

        private static string GetHash(string password, string salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), ITERATIONS))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(HASH_SIZE));
            }
        }
    }
}
