/*
 * Covers the licence refusal, the MD5 form of a stored key and the encrypted trial start time.
 * Dispose deletes both registry subkeys after each test, and the false argument means a missing
 * subkey raises no error.
 */
using System;
using FrameworkTools;
using LoggingTools;
using Microsoft.Win32;
using Xunit;

namespace Dramebex.Tests
{
    /// <summary>
    /// The register screen's paths: the licence check, the stored key and the trial's start time
    /// </summary>
    public class RegisterTests : IDisposable
    {
        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree("ElveVel", false);
            Registry.CurrentUser.DeleteSubKeyTree("Identity", false);
        }

        [Fact]
        public void ProductKeyIsRefusedAndAuthorizesNothing()
        {
            // Verify throws for the key rather than returning false; afterwards the full-access
            // flag stays off and VerifySN also refuses.
            Assert.Throws<Exception>(() => LicencingService.LicencingService.Verify("ABCD-EFGH-IJKL"));
            Assert.False(LicencingService.LicencingService.IsAuthorizedToConnectedInTheApplication);
            Assert.False(LicencingService.LicencingService.VerifySN("ABCD-EFGH-IJKL"));
        }

        [Fact]
        public void RegisteredKeyIsStoredAsItsMD5()
        {
            KeyManagements.WritePublicKey(EncryptHelper.PasswordEncryptMD5("abc"));

            // Stored as the 32-character lowercase hex digest; an empty password yields an empty
            // string, not a digest.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", KeyManagements.ReadPublicKey());
            Assert.Equal(string.Empty, EncryptHelper.PasswordEncryptMD5(string.Empty));
        }

        [Fact]
        public void TrialKeepsItsStartTimeEncryptedInTheRegistry()
        {
            // With nothing stored, the time reads back as an empty string.
            Assert.Equal(string.Empty, KeyManagements.ReadPublicKeyTime());
            DateTime start = new DateTime(2026, 12, 1, 9, 30, 0);

            KeyManagements.WritePublicKeyTime(LicencingService.LicencingService.Encrypt(start.ToString(), false));

            // The stored text differs from the plain time, and decrypting with the same false flag
            // restores it; the round trip holds because the start time has no fraction of a second
            // for ToString to drop.
            Assert.NotEqual(start.ToString(), KeyManagements.ReadPublicKeyTime());
            Assert.Equal(start, DateTime.Parse(LicencingService.LicencingService.Decrypt(KeyManagements.ReadPublicKeyTime(), false)));
        }
    }
}
