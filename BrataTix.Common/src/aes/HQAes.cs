using System;
using System.Security.Cryptography;
using System.Text;

namespace BrataTix.Common.aes
{
    /// <summary>
    /// Encrypts the online-preview access token: AES (CBC, PKCS7, zero IV) with the MD5 of SignKey
    /// as key, written as lower-case hex so that it travels in a query string as it is.
    /// </summary>
    public class HQAes
    {
        public string SignKey { get; set; }

        public string Encode(string text)
        {
            using (Aes aes = Aes.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(SignKey ?? string.Empty));
                aes.IV = new byte[16];
                byte[] plain = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return BitConverter.ToString(encryptor.TransformFinalBlock(plain, 0, plain.Length)).Replace("-", "").ToLowerInvariant();
                }
            }
        }
    }
}
