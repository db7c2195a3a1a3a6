/*
 * Encrypts and decrypts strings with AES-128 in CBC mode and PKCS7 padding, passing ciphertext
 * around as Base64. Both methods build their own provider from the same two constants, so a value
 * made by Encrypt is only readable by Decrypt under the same constants. Text is turned into bytes
 * as UTF-16 on both sides; Decrypt turns any failure into an empty string instead of throwing.
 */
using System;
using System.Security.Cryptography;

namespace AesClass
{
    public class Aes
    {
        const string AESIV = @"PLACEHOLDER_IV16";
        const string AESKEY = @"PLACEHOLDERKEY16";

        //暗号化
        public string Encrypt(string text)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;

            // The key and IV are the UTF-8 bytes of the constants, and each must come to 16 bytes
            // to match the 128-bit sizes set above, or the assignment throws.
            aes.IV = System.Text.Encoding.UTF8.GetBytes(AESIV);
            aes.Key = System.Text.Encoding.UTF8.GetBytes(AESKEY);

            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // Encoding.Unicode is UTF-16, so "AB" becomes 4 bytes before padding; Decrypt must
            // decode with the same encoding.
            byte[] src = System.Text.Encoding.Unicode.GetBytes(text);

            // 暗号化
            using (ICryptoTransform encrypt = aes.CreateEncryptor())
            {
                // TransformFinalBlock encrypts and pads in one call, so any input length works,
                // and an empty string still yields one full 16-byte block.
                byte[] dest = encrypt.TransformFinalBlock(src, 0, src.Length);

                // バイト配列をBase64文字列に変換
                return Convert.ToBase64String(dest);
            }
        }

        public string Decrypt(string text)
        {
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.BlockSize = 128;
            aes.KeySize = 128;

            aes.IV = System.Text.Encoding.UTF8.GetBytes(AESIV);
            aes.Key = System.Text.Encoding.UTF8.GetBytes(AESKEY);

            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;

            // Base64文字列をバイト配列に変換
            byte[] src;
            // Input that is not valid Base64 becomes an empty byte array, so it goes on to
            // decryption without an exception.
            try
            {
                src = Convert.FromBase64String(text);
            }
            catch (Exception)
            {
                src = new byte[0];
            }

            // 暗号を解く
            using (ICryptoTransform decrypt = aes.CreateDecryptor())
            {
                byte[] dest;
                // A wrong key, damaged data or bad padding makes the transform throw; the empty
                // fallback means the caller gets "" and cannot tell failure from an empty
                // plaintext.
                try
                {
                    dest = decrypt.TransformFinalBlock(src, 0, src.Length);
                }
                catch(Exception)
                {
                    dest = new byte[0];
                }

                return System.Text.Encoding.Unicode.GetString(dest);
            }
        }
    }
}
