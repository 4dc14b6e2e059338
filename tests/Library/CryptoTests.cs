/*
 * Round-trips text and files through Krypto with each symmetric provider and pins one known
 * ciphertext. It checks that a wrong or unusable key is reported through Success and ErrorMsg
 * rather than thrown. It also pins StringTool's TripleDES helpers to fixed outputs and to the
 * exact error message for bad input.
 */
using System.IO;
using Xunit;
using P = SylaBex.Krypto.KryptoSymmetricProviderEnum;

namespace SylaBex.Tests
{
    public class CryptoTests
    {
        const string Text = "Hello, SylaBex 0123456789";

        /// <summary>
        /// The DES case uses an eight-character key and the TripleDES case a much longer one, and
        /// both are expected to round-trip.
        /// </summary>
        [Theory]
        [InlineData(P.Rijndael, "secret")]
        [InlineData(P.RC2, "secret")]
        [InlineData(P.DES, "12345678")]
        [InlineData(P.TripleDES, "0123456789abcdefghijklmnopqrstuvwxyz")]
        public void Krypto_StringRoundTrip(P provider, string key)
        {
            var k = new Krypto();
            // The boolean just before the provider is true when encrypting and false when
            // decrypting here, and the round trip is expected to work either way.
            string enc = k.EncryptStringToString(Text, key, true, true, provider);
            Assert.True(k.Success, k.ErrorMsg);
            Assert.NotEqual(Text, enc);
            // A fresh Krypto decrypts, so no state left in the encrypting instance can make the
            // round trip pass.
            Assert.Equal(Text, new Krypto().DecryptStringToString(enc, key, true, false, provider));
        }

        [Fact]
        public void Krypto_FileRoundTrip()
        {
            string plain = Path.GetTempFileName(), enc = Path.GetTempFileName(), back = Path.GetTempFileName();
            try
            {
                byte[] data = new byte[3000];
                // i*7 mod 256 runs through every byte value, and 3000 bytes span many cipher
                // blocks, so the padding and multi-block handling are both exercised.
                for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
                File.WriteAllBytes(plain, data);
                var k = new Krypto();
                k.EncryptFileToFile(plain, enc, "secret", false, true, P.Rijndael);
                Assert.True(k.Success, k.ErrorMsg);
                Assert.NotEqual(data, File.ReadAllBytes(enc));
                new Krypto().DecryptFileToFile(enc, back, "secret", false, false, P.Rijndael);
                Assert.Equal(data, File.ReadAllBytes(back));
            }
            finally
            {
                File.Delete(plain); File.Delete(enc); File.Delete(back);
            }
        }

        [Fact]
        public void Krypto_WithoutBase64RoundTripsAsStringAndFile()
        {
            var k = new Krypto();
            string enc = k.EncryptStringToString(Text, "secret", false, true, P.Rijndael);
            Assert.True(k.Success, k.ErrorMsg);
            Assert.Equal(Text, new Krypto().DecryptStringToString(enc, "secret", false, false, P.Rijndael));

            string file = Path.GetTempFileName();
            try
            {
                new Krypto().EncryptStringToFile(Text, file, "secret", false, false, P.Rijndael);
                Assert.Equal(Text, new Krypto().DecryptFileToString(file, "secret", false, false, P.Rijndael));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Krypto_MatchesAesCbcWithPaddedKeyAsIV()
        {
            // The argument-taking call and the property-based call must produce this same fixed
            // Base64 text for the same input, key and Base64 setting.
            Assert.Equal("6/5eiGtXyFCvgu8IkGqkkh==", new Krypto().EncryptStringToString("abc", "secret", true, false, P.Rijndael));
            var k = new Krypto { Source = "abc", Key = "secret", Base64 = true };
            k.EncryptStringToString();
            Assert.Equal("6/5eiGtXyFCvgu8IkGqkkh==", k.EncryptedString);
        }

        [Fact]
        public void Krypto_WrongKeyReportsError()
        {
            string enc = new Krypto().EncryptStringToString(Text, "secret", true, false, P.Rijndael);
            var k = new Krypto();
            // Decrypting with another key gives null and sets Success to false with a message,
            // instead of throwing.
            Assert.Null(k.DecryptStringToString(enc, "other-key", true, false, P.Rijndael));
            Assert.False(k.Success);
            Assert.False(string.IsNullOrEmpty(k.ErrorMsg));

            // A non-ASCII key and a null key must both make encryption return null and leave an
            // error message.
            foreach (string badKey in new[] { "密钥", null })
            {
                var bad = new Krypto();
                Assert.Null(bad.EncryptStringToString(Text, badKey, true, false, P.Rijndael));
                Assert.False(string.IsNullOrEmpty(bad.ErrorMsg));
            }
        }

        [Fact]
        public void StringTool_TripleDesRoundTrip()
        {
            // The one-argument overloads use a built-in key and IV, and must decrypt their own
            // output.
            Assert.Equal("CLRA2WrfBBQ=", StringTool.TripleDESEncrypt64("abc"));
            Assert.Equal("bDXrjZmxpTY=", StringTool.TripleDESEncrypt64("my-key-123", "iv-42", "abc"));
            string enc = StringTool.TripleDESEncrypt64("my-key-123", "iv-42", "密码 text");
            Assert.Equal("密码 text", StringTool.TripleDESDecrypt64("my-key-123", "iv-42", enc));
            Assert.Equal("abc", StringTool.TripleDESDecrypt64(StringTool.TripleDESEncrypt64("abc")));
        }

        [Fact]
        public void StringTool_BadCipherThrowsWithErrorText()
        {
            // Text that is not valid Base64 must raise a plain Exception with exactly this
            // message.
            var ex = Assert.Throws<System.Exception>(() => StringTool.TripleDESDecrypt64("not base64!"));
            Assert.Equal("请检查密文是否正确！", ex.Message);
        }
    }
}
