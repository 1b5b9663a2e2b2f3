/*
 * Decrypts a Base64 AES-CBC ciphertext with a hex-encoded key and a text IV. It returns the raw
 * plaintext bytes with no padding removed, and the caller trims or decodes them.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PublicExpense
{
    public static class CryptoHelper
    {
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] HexToBytes(string hex)
        {
            // The hex string must have an even length, and each two characters become one byte, so
            // "0aff" gives {0x0A, 0xFF}.
            int length = hex.Length;
            byte[] bytes = new byte[length / 2];
            for (int i = 0; i < length; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <param name="base64Cipher"></param>
        /// <param name="hexKey"></param>
        /// <param name="ivString"></param>
        /// <returns></returns>
        public static byte[] DecryptAesRaw(string base64Cipher, string hexKey, string ivString)
        {
            // Base64 → バイト列
            byte[] cipherBytes = Convert.FromBase64String(base64Cipher);

            // Hexキーをバイト列へ
            byte[] keyBytes = HexToBytes(hexKey);

            // IV文字列を直接バイト列に変換（UTF8）
            byte[] ivBytes = Encoding.UTF8.GetBytes(ivString);

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = keyBytes;
                // ivString must encode to exactly 16 UTF-8 bytes and the key must come to 16, 24
                // or 32 bytes, or these setters throw.
                aesAlg.IV = ivBytes;
                aesAlg.Mode = CipherMode.CBC;
                // Without padding, the ciphertext length must be a multiple of 16, and any filler
                // bytes the sender added stay in the returned array.
                aesAlg.Padding = PaddingMode.None;  // パディング処理なし

                using (MemoryStream msDecrypt = new MemoryStream())
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        csDecrypt.Write(cipherBytes, 0, cipherBytes.Length);
                        csDecrypt.FlushFinalBlock();
                        return msDecrypt.ToArray();
                    }
                }
            }
        }
    }
}
