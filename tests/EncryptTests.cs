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
    }
}
