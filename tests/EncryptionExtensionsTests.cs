/*
 * Checks GetHash: the unsalted hash of "abc" is a fixed 128-character lowercase hex digest, and
 * calling with no argument salts by default. It also checks that a one-accent change alters the
 * digest and that null input throws.
 */
using System;
using DotCommon.Encryption;
using Xunit;

namespace Tests
{
    public class EncryptionExtensionsTests
    {
        [Fact]
        public void GetHashIsSha512HexAndSaltedByDefault()
        {
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a"
                + "2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f", "abc".GetHash(false));
            Assert.Equal("abc".GetHash(true), "abc".GetHash());
            Assert.NotEqual("abc".GetHash(false), "abc".GetHash());
            Assert.NotEqual("caf\u00e9".GetHash(false), "caf\u00e8".GetHash(false));
            Assert.Throws<ArgumentNullException>(() => ((string)null).GetHash());
        }
    }
}
