using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SolbeTix.Management
{
    /// <summary>
    /// Decrypts one line of a licence file: URL-safe base64 of AES-CBC cipher text, key and
    /// initialisation vector given as text. A key or vector of the wrong size throws, so a line
    /// that cannot be decrypted never counts as licensed.
    /// </summary>
    public static class Protection
    {
        public static string OpenSSLDecryptUrlSafe(string encrypted, string key, string iv)
        {
            string base64 = encrypted.Trim().Replace('-', '+').Replace('_', '/');
            switch (base64.Length % 4)
            {
                case 2:
                    base64 += "==";
                    break;
                case 3:
                    base64 += "=";
                    break;
            }
            byte[] cipher = Convert.FromBase64String(base64);
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = Encoding.UTF8.GetBytes(iv);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
