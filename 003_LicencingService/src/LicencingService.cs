/*
 * Static wrappers that pass serial-number checks, encryption, decryption and generation through to
 * X509Ecryption. Verify throws on failure and records success in a process-wide static flag, while
 * VerifySN only reports the result.
 */
using System;
using System.Security.Cryptography;
using System.Security.Permissions;
using CryptoX509Library;
namespace LicencingService
{
    public class LicencingService
    {

        public static bool IsAuthorizedToConnectedInTheApplication = false;


        public static bool IsAuthorizedToConnectedInDemonstrationTheApplication = false;

        public static bool Verify(string serialNumber)
        {
            // Only a return value of exactly 1 counts as verified; any other value is a failure.
            var verified= X509Ecryption.Verify(serialNumber)==1?true:false;
            // Throwing before the assignment leaves the flag unchanged, so an earlier success
            // stays recorded.
            if (!verified)
                throw new Exception();
            IsAuthorizedToConnectedInTheApplication=verified;
            return verified;
        }

        public static bool VerifySN(string serialNumber)
        {
            // This is the same test as Verify, but it sets no shared flag.
            var verified = X509Ecryption.Verify(serialNumber) == 1 ? true : false;
            if (!verified)
                return false;
            return verified;
        }

        public static String Encrypt(String value,bool isDef=true)
        {
            return X509Ecryption.Encrypt(value, isDef);
        }


        public static String Decrypt(String value, bool isDef = true)
        {
            return X509Ecryption.Decrypt(value,isDef);
        }

        public static String Generate(string macAdress, string certX509,out string result)
        {
            return X509Ecryption.Generate(macAdress, certX509, out result);
        }

    }
}
