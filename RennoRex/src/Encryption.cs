using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RennoRex
{
    /// <summary>
    /// Symmetric encryption of the licence file's text: AES with the Guid's bytes as the key and
    /// a random IV written before the cipher text, all in Base64 so the result is plain text.
    /// </summary>
    public static class Encryption
    {
        public static string Encrypt(Guid key, string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key.ToByteArray();
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string Decrypt(Guid key, string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText.Trim());
            using (Aes aes = Aes.Create())
            {
                aes.Key = key.ToByteArray();
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
