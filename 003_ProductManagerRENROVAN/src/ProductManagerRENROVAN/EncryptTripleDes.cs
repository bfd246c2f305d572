/*
 * Encrypts and decrypts the text of the saved login file. Encrypt and Decrypt each build their
 * cipher through CreateTripleDes, so a text comes back only under the same pass phrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Triple DES for the saved login file (LoginForm): the key is the MD5 hash of the pass phrase,
    /// the text is UTF-8 and the cipher text Base64.
    /// </summary>
    class EncryptTripleDes
    {
        public static string Encrypt(string text, string passPhrase)
        {
            using (TripleDES tripleDes = CreateTripleDes(passPhrase))
            using (ICryptoTransform encryptor = tripleDes.CreateEncryptor())
            {
                byte[] clearBytes = Encoding.UTF8.GetBytes(text);
                // PKCS7 pads up to the 8-byte block: a 5-byte text gives 8 cipher bytes, or 12
                // Base64 characters, and an 8-byte text gives 16.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(clearBytes, 0, clearBytes.Length));
            }
        }

        public static string Decrypt(string cipher, string passPhrase)
        {
            using (TripleDES tripleDes = CreateTripleDes(passPhrase))
            using (ICryptoTransform decryptor = tripleDes.CreateDecryptor())
            {
                // Input that is not Base64 throws FormatException here, before any decryption.
                byte[] cipherBytes = Convert.FromBase64String(cipher);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }

        private static TripleDES CreateTripleDes(string passPhrase)
        {
            TripleDES tripleDes = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
            {
                // MD5 yields 16 bytes, which TripleDES accepts as a two-part key.
                tripleDes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(passPhrase));
            }
            // ECB takes no IV, so the same text and pass phrase always give the same Base64.
            tripleDes.Mode = CipherMode.ECB;
            tripleDes.Padding = PaddingMode.PKCS7;
            return tripleDes;
        }
    }
}
