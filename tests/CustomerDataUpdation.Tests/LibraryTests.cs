/*
 * Checks Security's DES, Rijndael, file-stream and VB6-style routines for round trips, and
 * CommonMethods' string, month and framework helpers, with no database or screen involved. Each
 * test builds its own instance, and the file test works in a uniquely named temporary folder that
 * it deletes in finally.
 */
using System;
using System.IO;
using Xunit;

namespace CustomerDataUpdation.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DesAndRijndaelStringsRoundTripUnderTheirKey()
        {
            Security security = new Security();
            string des = security.Encrypt("key1", "Customer ~ 42");
            Assert.NotEqual("Customer ~ 42", des);
            // Decrypting with "KEY1 " recovers the text, so the DES key is matched regardless of
            // case and trailing space.
            Assert.Equal("Customer ~ 42", security.Decrypt("KEY1 ", des));
            string rijndael = security.Encrypt256("key1", "Customer ~ 42");
            Assert.Equal("Customer ~ 42", security.Decrypt256("key1", rijndael));
            // A wrong Rijndael key either throws CryptographicException, which SafeDecrypt turns
            // into null, or yields different text, and the assertion passes in both cases.
            Assert.NotEqual("Customer ~ 42", SafeDecrypt(() => security.Decrypt256("other", rijndael)));
        }

        [Fact]
        public void FilesRoundTripThroughTheRijndaelStreams()
        {
            Security security = new Security();
            string folder = Path.Combine(Path.GetTempPath(), "cdu-security-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string plain = Path.Combine(folder, "plain.txt"), encrypted = Path.Combine(folder, "plain.enc"), decrypted = Path.Combine(folder, "plain.out");
                // The text is 2503 characters long, which leaves 7 bytes over a 16-byte block
                // boundary, so padding is exercised.
                File.WriteAllText(plain, new string('x', 2500) + "end");
                // Outputs left by an earlier, longer run are overwritten, not written over in part.
                File.WriteAllText(encrypted, new string('o', 5000));
                File.WriteAllText(decrypted, new string('o', 5000));
                security.EncryptFile256("file key", plain, encrypted);
                Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(encrypted));
                security.DecryptFile256("file key", encrypted, decrypted);
                Assert.Equal(File.ReadAllText(plain), File.ReadAllText(decrypted));
                // A missing input file surfaces as a plain Exception, since Assert.Throws requires
                // exactly that type.
                Assert.Throws<Exception>(() => security.EncryptFile256("file key", Path.Combine(folder, "missing.txt"), encrypted));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Vb6GarbleRoundTripsWithTheSamePassOnly()
        {
            Security security = new Security();
            string code = security.VBEncrypt("pass", "A12~B");
            Assert.Equal("010", code.Substring(0, 3));
            Assert.Equal("A12~B", security.VBDecrypt("pass", code));
            // A different pass decodes to different text rather than failing.
            Assert.NotEqual("A12~B", security.VBDecrypt("word", code));
        }

        [Fact]
        public void LeftCutsOrKeepsTheWholeString()
        {
            CommonMethods methods = new CommonMethods();
            Assert.Equal("abc", methods.Left("abcdef", 3));
            // A count longer than the string returns the whole string.
            Assert.Equal("ab", methods.Left("ab", 5));
            // A negative count throws instead.
            Assert.Throws<ArgumentOutOfRangeException>(() => methods.Left("ab", -1));
        }

        [Fact]
        public void MonthDifferenceCountsCalendarMonthsEitherWay()
        {
            CommonMethods methods = new CommonMethods();
            // 31 January to 1 February counts as one month, because only the calendar months are
            // compared and not the days elapsed.
            Assert.Equal(1, methods.MonthDifference(new DateTime(2020, 1, 31), new DateTime(2020, 2, 1)));
            // December 2019 to July 2020 is seven calendar months.
            Assert.Equal(7, methods.MonthDifference(new DateTime(2019, 12, 1), new DateTime(2020, 7, 31)));
            // Swapping the two dates gives the same 7.
            Assert.Equal(7, methods.MonthDifference(new DateTime(2020, 7, 31), new DateTime(2019, 12, 1)));
        }

        [Fact]
        public void FrameworkCheckPassesOnThisRuntime()
        {
            Assert.True(new CommonMethods().IsDotNetFrameworkInstalled());
        }

        /// <summary>
        /// Maps CryptographicException to null so that a wrong-key decrypt can be compared like any
        /// other result.
        /// </summary>
        private static string SafeDecrypt(Func<string> decrypt)
        {
            try
            {
                return decrypt();
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }
    }
}
