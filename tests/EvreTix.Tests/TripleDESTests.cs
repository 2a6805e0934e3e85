/*
 * Checks that text with non-ASCII characters survives an encrypt-then-decrypt round trip, both
 * with the class's own key and with a key passed in.
 */
using EvreTix.Common;
using Xunit;

namespace EvreTix.Tests
{
    public class TripleDESTests
    {
        [Fact]
        public void StringRoundTripsWithItsOwnAndWithAGivenKey()
        {
            string plain = "论坛 board #1";
            string secret = ClassTripleDES.Encrypt(plain);
            Assert.NotEqual(plain, secret);
            Assert.Equal(plain, ClassTripleDES.Decrypt(secret, plain));

            string withKey = ClassTripleDES.EncryptWithKey(plain, "site-key");
            Assert.Equal(plain, ClassTripleDES.DecryptWithKey(withKey, "site-key"));
        }
    }
}
