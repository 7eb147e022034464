// Stand-in for CryptoX509Library, the licensing crypto library that LicencingService and
// LoggingTools call: outside code that no package registry serves. As a licence check's
// stand-in it verifies no key and issues no licence; Encrypt and Decrypt are a real
// reversible transform, so that the trial can keep its start time in the registry.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CryptoX509Library
{
    public static class X509Ecryption
    {
        /// <summary>
        /// Verifies a serial number: 1 would mean verified, and this stand-in refuses every key.
        /// </summary>
        public static int Verify(string serialNumber)
        {
            return 0;
        }

        /// <summary>
        /// Generates a licence for a physical address: this stand-in issues none.
        /// </summary>
        public static string Generate(string macAdress, string certX509, out string result)
        {
            result = string.Empty;
            return string.Empty;
        }

        public static string Encrypt(string value, bool isDef)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(Transform(bytes, isDef, true));
        }

        public static string Decrypt(string value, bool isDef)
        {
            byte[] bytes = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(Transform(bytes, isDef, false));
        }

        /// <summary>
        /// AES over the bytes, with a key of its own for each flag.
        /// </summary>
        private static byte[] Transform(byte[] bytes, bool isDef, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(isDef ? "CryptoX509Library.Default" : "CryptoX509Library.Local"));
                aes.IV = new byte[16];
                ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                using (MemoryStream output = new MemoryStream())
                {
                    using (CryptoStream crypto = new CryptoStream(output, transform, CryptoStreamMode.Write))
                    {
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return output.ToArray();
                }
            }
        }
    }
}
