/*
 * Tests Encrypt's versioned strings: a plain round trip, the prefixed form with its version label,
 * re-encryption for older clients, and how empty and null text are handled.
 */
using Ixritra.PM.Security;
using Xunit;

namespace Ixritra.Tests
{
    public class EncryptTests
    {
        [Fact]
        public void VersionedEncryptRoundTrips()
        {
            string encrypted = Encrypt.VersionedEncrypt("secret value");
            Assert.NotEqual("secret value", encrypted);
            Assert.Equal("secret value", Encrypt.VersionedDecrypt(encrypted));
        }

        [Fact]
        public void PrefixedFormDecryptsAndNamesItsVersion()
        {
            string encrypted = Encrypt.VersionedEncrypt("pw", true);
            Assert.StartsWith(Encrypt.EncryptedTextPrefix, encrypted);
            Assert.Equal("pw", Encrypt.VersionedDecrypt(encrypted));
            // GetEncryptionMethod names the scheme with a leading "Version: n" text. It gives 4
            // for the prefixed form and 2 after EncryptForPre100401, and VersionedDecrypt reads
            // both.
            Assert.StartsWith("Version: 4", Encrypt.GetEncryptionMethod(encrypted));
        }

        [Fact]
        public void StringReEncryptedForOldClientsStillDecrypts()
        {
            string old = Encrypt.EncryptForPre100401(Encrypt.VersionedEncrypt("legacy"));
            Assert.StartsWith("Version: 2", Encrypt.GetEncryptionMethod(old));
            Assert.Equal("legacy", Encrypt.VersionedDecrypt(old));
        }

        [Fact]
        public void EmptyTextPassesThrough()
        {
            Assert.Equal("", Encrypt.VersionedEncrypt(""));
            Assert.Null(Encrypt.VersionedDecrypt(null));
        }
    }
}
