/*
 * Packs dates into a bit field, unpacks them, and hashes password strings with MD5 into lowercase
 * hex. The packing method is marked obsolete as an error, so only unpacking and hashing can be
 * called.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FrameworkTools
{
    public static class EncryptHelper
    {
        private const int PRODUCT_ID = 0x12;
        /// <summary>
        /// Each feature value is a distinct single bit, so several can be combined with | into one
        /// mask and tested with &amp;.
        /// </summary>
        private const int FEATURE_1 = 0x1;
        private const int FEATURE_2 = 0x2;
        private const int FEATURE_3 = 0x4;
        private const int FEATURE_4 = 0x8;
        private const int FEATURE_5 = 0x10;
        private const int FEATURE_6 = 0x20;
        private const int FEATURE_7 = 0x40;
        private const int FEATURE_8 = 0x80;

        /// <summary>
        /// With error set to true, any call is a compile error. The layout puts month-1 from bit
        /// 10, day-1 in bits 5–9 and year-2010 in bits 0–4, so only years 2010 to 2041 fit.
        /// </summary>
        [Obsolete("Fatal error", true)]
        private static int PackDate(DateTime date)
        {
            return date.Month - 1 << 10 | date.Day - 1 << 5 | date.Year - 2010;
        }

        /// <summary>
        /// Reverses the layout: 2498 gives year 2010+(2498&amp;31)=2012, month 1+(2498&gt;&gt;10)=3
        /// and day 1+((2498&gt;&gt;5)&amp;31)=15.
        /// </summary>
        private static DateTime UnpackDate(int packedDate)
        {
            return new DateTime(2010 + (packedDate & 0x1F), 1 + (packedDate >> 10), 1 + (packedDate >> 5 & 0x1F));
        }

        #region HashingFuntions
        /// <summary>
        /// Permet de renvoyer le mot de passe chiffré
        /// </summary>
        /// <param name="desktopPwd">Mot de passe à chiffrer</param>
        /// <returns></returns>
        public static string PasswordEncryptMD5(string desktopPwd)
        {
            if (string.IsNullOrEmpty(desktopPwd))
                return string.Empty;

            MD5 hashing = MD5.Create();
            //Say Initialize
            hashing.Initialize();
            hashing.GetHashCode();
            // Hashes the UTF-8 bytes of the input; the loop then writes each of the 16 digest
            // bytes as two lowercase hex digits, giving 32 characters.
            byte[] pageInBytes = hashing.ComputeHash(Encoding.UTF8.GetBytes(desktopPwd));

            System.Text.StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < pageInBytes.Length; i++)
            {
                stringBuilder.Append(pageInBytes[i].ToString("x2"));
            }

        
                return stringBuilder.ToString();
        }

        #endregion
    }
}
