/*
 * Encrypts and decrypts with AES-256, deriving both key and IV from a password and salt through
 * Rfc2898DeriveBytes (PBKDF2) with 2048 iterations. The string methods turn password and salt into
 * UTF-8 bytes and hand them to the byte methods, with ciphertext carried as Base64 and plaintext
 * as UTF-8. Decryption only succeeds with the same password and salt bytes used to encrypt,
 * because both directions derive key and IV the same way.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CleanHistoryFiles
{
    class EncryptAesString
    {
        public static string AesEncryptString(string clearText, string passText, string saltText)
        {
            byte[] clearBytes = Encoding.UTF8.GetBytes(clearText);
            byte[] passBytes = Encoding.UTF8.GetBytes(passText);
            byte[] saltBytes = Encoding.UTF8.GetBytes(saltText);
            // The result is Base64 text, the form AesDecryptString takes back.
            return Convert.ToBase64String(AESEncryptBytes(clearBytes, passBytes, saltBytes));
        }

        public static string AesDecryptString(string cryptText, string passText, string saltText)
        {
            // Text that is not valid Base64 throws FormatException before any decryption happens.
            byte[] cryptBytes = Convert.FromBase64String(cryptText);
            byte[] passBytes = Encoding.UTF8.GetBytes(passText);
            byte[] saltBytes = Encoding.UTF8.GetBytes(saltText);
            return Encoding.UTF8.GetString(AESDecryptBytes(cryptBytes, passBytes, saltBytes));
        }

        public static byte[] AESEncryptBytes(byte[] clearBytes, byte[] passBytes, byte[] saltBytes)
        {
            byte[] encryptedBytes = null;

            // One derive object yields a continuous byte stream: the first 32 bytes become the key
            // and the next 16 the IV, so both methods must keep these two GetBytes calls in this
            // order.
            Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passBytes, saltBytes, 2048);
            using (Aes aes = new AesManaged())
            {
                // KeySize is set first so that 256 / 8 asks for 32 key bytes.
                aes.KeySize = 256;
                aes.Key = key.GetBytes(aes.KeySize / 8);
                // The AES block size is 128 bits, so 128 / 8 gives 16 IV bytes.
                aes.IV = key.GetBytes(aes.BlockSize / 8);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cryptStream = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptStream.Write(clearBytes, 0, clearBytes.Length);
                        // Closing flushes the final padded block into the memory stream; only
                        // after that does ms.ToArray hold the complete ciphertext.
                        cryptStream.Close();
                    }
                    encryptedBytes = ms.ToArray();                    
                }
            }

            return encryptedBytes;
        }

        public static byte[] AESDecryptBytes(byte[] cryptBytes, byte[] passBytes, byte[] saltBytes)
        {
            byte[] clearBytes = null;

            Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passBytes, saltBytes, 2048);
            using (Aes aes = new AesManaged())
            {
                aes.KeySize = 256;
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.IV = key.GetBytes(aes.BlockSize / 8);
                using (MemoryStream ms = new MemoryStream())
                {
                    // Ciphertext is also pushed through in Write mode; a wrong password or salt
                    // usually fails the padding check and throws CryptographicException when the
                    // stream is closed.
                    using (CryptoStream cryptStream = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptStream.Write(cryptBytes, 0, cryptBytes.Length);
                        cryptStream.Close();
                    }
                    clearBytes = ms.ToArray();
                }
            }

            return clearBytes;
        }
    }
}
