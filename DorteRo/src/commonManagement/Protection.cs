using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorteRo.commonManagement
{
	/// <summary>
	/// Decryption of the licence lists: each line is URL-safe base64 of AES-256-CBC cipher text
	/// (as "openssl enc" writes it), the key and IV are given as hex. A wrong key, IV or line
	/// throws; nothing is let through.
	/// </summary>
	public static class Protection
	{
		public static string OpenSSLDecryptUrlSafe(string cipherText, string keyHex, string ivHex)
		{
			string base64 = cipherText.Trim().Replace('-', '+').Replace('_', '/');
			switch (base64.Length % 4)
			{
				case 2: base64 += "=="; break;
				case 3: base64 += "="; break;
			}
			byte[] data = Convert.FromBase64String(base64);
			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;
				aes.Key = FromHex(keyHex);
				aes.IV = FromHex(ivHex);
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plain = decryptor.TransformFinalBlock(data, 0, data.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		private static byte[] FromHex(string hex)
		{
			if (hex == null || hex.Length % 2 != 0)
			{
				throw new CryptographicException("Invalid key material.");
			}
			byte[] result = new byte[hex.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			}
			return result;
		}
	}
}
