using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CleanHistoryFiles
{
    /// <summary>
    /// Hashing helpers used to fingerprint files and decrypted text so their contents can be
    /// compared.
    /// </summary>
    class EncodeDecode
    {
        public enum EncodeStyle
        {
            Dig, Hex, Base64
        }

        /// <summary>SHA-1 Hash </summary>
        /// <param name="filePath">File includes path and extension</param>
        /// <param name="encode">Encode style</param>
        /// <returns>SHA-1 Hash</returns>
        public static string SHA1HashEncode(string filePath, EncodeStyle encode)
        {
            // The provider is never disposed here. Only the hash bytes it returns are used.
            SHA1 sha1Hash = new SHA1CryptoServiceProvider();

            string hashValue = "";

            // Only the underlying stream is hashed, so text encoding has no effect and the raw
            // file bytes are what count.
            using (StreamReader streamReader = new StreamReader(filePath))
            {
                hashValue = ByteArrayToString(sha1Hash.ComputeHash(streamReader.BaseStream), encode);
            }

            return hashValue;
        }

        
        /// <summary>
        /// Turns a 20-byte SHA-1 digest into text. Dig gives 60 characters (three decimal digits
        /// per byte), Hex gives 40 and Base64 gives 28.
        /// </summary>
        private static string ByteArrayToString(byte[] arrInput, EncodeStyle encode)
        {
            int i;
            StringBuilder strOutput = new StringBuilder(arrInput.Length);

            // Base64 encodes the whole array in one call, so the per-byte loop and the builder are
            // skipped.
            if (EncodeStyle.Base64 == encode) return Convert.ToBase64String(arrInput);

            for (i = 0; i < arrInput.Length; i++)
            {
                switch (encode)
                {
                    case EncodeStyle.Dig: // Decimal (0 to 255)
                        // Zero-padding to three digits keeps every byte the same width. Byte 7
                        // becomes "007", so output of the same length always splits the same way.
                        strOutput.Append(arrInput[i].ToString("D3"));
                        break;
                    case EncodeStyle.Hex: // Hexadecimal 
                        strOutput.Append(arrInput[i].ToString("X2"));
                        break;
                }
            }

            return strOutput.ToString();
        }

        public static string CalculateMD5OfFile(string filename)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(filename))
                {
                    // Lower-case hex with no dashes: 16 bytes become 32 characters. Note that
                    // CalculateMD5OfString returns upper case, so the two results never match as
                    // strings.
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();                    
                }
            }
        }

        /// <summary>
        /// use MD5 calculation as a way of comparing a string for any minor
        /// changes over the years and compares MD5 hashes to see if they match.
        /// As string is so small, hash works okay as a test to see if match.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string CalculateMD5OfString(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // UTF-8 keeps every character, so two strings that differ only in non-ASCII
            // characters give different hashes.
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);
            // output as hexadecimal
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
