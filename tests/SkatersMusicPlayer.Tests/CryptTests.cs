/*
 * Tests Crypt.crypt.kryptera, whose third argument chooses encryption (true) or decryption
 * (false). It checks round trips with the password "rink7" and with an empty password, and checks
 * that a failed decryption returns null.
 */
using Xunit;

namespace SkatersMusicPlayer.Tests {
    public class CryptTests {
        [Fact]
        public void RoundTripUnderPassword() {
            string cipher = Crypt.crypt.kryptera("Anna Svensson", "rink7", true);

            Assert.NotEqual("Anna Svensson", cipher);
            Assert.Equal("Anna Svensson", Crypt.crypt.kryptera(cipher, "rink7", false));
        }

        [Fact]
        public void RoundTripWithEmptyPasswordUsesBuiltInKey() {
            string cipher = Crypt.crypt.kryptera("Anna Svensson", string.Empty, true);

            // An empty password must not give the same cipher as "rink7" for the same text.
            Assert.NotEqual(Crypt.crypt.kryptera("Anna Svensson", "rink7", true), cipher);
            Assert.Equal("Anna Svensson", Crypt.crypt.kryptera(cipher, string.Empty, false));
        }

        [Fact]
        public void FailedDecryptionReturnsNull() {
            string cipher = Crypt.crypt.kryptera("Anna Svensson", "rink7", true);

            // Both a wrong password and input that cannot be decoded must return null.
            Assert.Null(Crypt.crypt.kryptera(cipher, "rink8", false));
            Assert.Null(Crypt.crypt.kryptera("not base64!", "rink7", false));
        }
    }
}
