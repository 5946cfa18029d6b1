/*
 * Encrypts a string with DES, using the UTF-8 bytes of the given key as both key and IV, and
 * returns the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TelleTro {
    /// <summary>
    /// DES加密
    /// </summary>
    public class EncryptDecrypt {
        //密钥(8个字符)
        public static string Key = "TelleTro";

        //DES加密: 密钥的字节同时作Key和IV, 明文按UTF-8编码, 返回Base64
        public static string Encrypt(string text, string key) {
            // The key must give exactly 8 bytes in UTF-8, as the 8 ASCII characters of Key do;
            // other lengths make CreateEncryptor throw.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(keyBytes, keyBytes)) {
                // Default DES padding is PKCS7, so a 5-byte text becomes one 8-byte block, which
                // encodes to 12 Base64 characters.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
