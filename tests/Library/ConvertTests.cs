/*
 * Checks ConvertData's converters on good input, on null or DBNull and on unparsable text, where
 * the tests expect a default value, or the current time for dates, instead of an exception.
 */
using System;
using Xunit;

namespace SylaBex.Tests
{
    public class ConvertTests
    {
        [Theory]
        [InlineData(" YES ", true)]
        [InlineData("no", false)]
        [InlineData(null, false)]
        public void CBool_TrimsAndIgnoresCase(string input, bool expected)
        {
            Assert.Equal(expected, ConvertData.CBool(input));
        }

        [Fact]
        public void CBoolTo_MatchesWithoutTrimming()
        {
            // Unlike CBool, CBoolTo does not trim, so a leading space turns a yes-word into 0,
            // while upper-case text still gives 1.
            Assert.Equal(1, ConvertData.CBoolTo("TRUE"));
            Assert.Equal(0, ConvertData.CBoolTo(" yes"));
        }

        [Fact]
        public void CDate_ParsesCompactFormAndFallsBack()
        {
            Assert.Equal(new DateTime(2024, 1, 31), ConvertData.CDate("20240131"));
            Assert.Equal("2024/01/31", ConvertData.CDate((object)"20240131", "yyyy'/'MM'/'dd"));
            // The fallback is the current time, so these checks allow a minute of slack instead of
            // an exact match.
            Assert.True((DateTime.Now - ConvertData.CDate("garbage")).Duration() < TimeSpan.FromMinutes(1));
            Assert.True((DateTime.Now - ConvertData.CDate((object)DBNull.Value)).Duration() < TimeSpan.FromMinutes(1));
            // With a null format the same overload gives null for the compact digits but a date
            // for the dashed form.
            Assert.Null(ConvertData.CDate("20240131", null));
            Assert.Equal(new DateTime(2024, 1, 31), ConvertData.CDate("2024-01-31", null));
        }

        [Fact]
        public void CDecimal_DefaultsOnBadInput()
        {
            Assert.Equal(1.25m, ConvertData.CDecimal((object)"1.25"));
            Assert.Equal(0m, ConvertData.CDecimal((object)null));
            Assert.Equal(5m, ConvertData.CDecimal("x", 5m));
        }

        /// <summary>
        /// Values as small as 0.00005 must come out in plain notation, not exponent form;
        /// non-numeric text passes through unchanged and null gives "0".
        /// </summary>
        [Theory]
        [InlineData(0.00005, "0.00005")]
        [InlineData(-0.00005, "-0.00005")]
        [InlineData(1.5, "1.5")]
        [InlineData("abc", "abc")]
        [InlineData(null, "0")]
        public void CDecimalTo_KeepsSmallValuesPlain(object input, string expected)
        {
            Assert.Equal(expected, ConvertData.CDecimalTo(input));
        }

        /// <summary>
        /// "-3.1" gives -4, so CInt floors rather than truncating; unparsable text and null give
        /// the passed default 7.
        /// </summary>
        [Theory]
        [InlineData("3.9", 3)]
        [InlineData("-3.1", -4)]
        [InlineData("x", 7)]
        [InlineData(null, 7)]
        public void CInt_FloorsOrDefaults(string input, int expected)
        {
            Assert.Equal(expected, ConvertData.CInt((object)input, 7));
        }

        [Fact]
        public void CBinary_GivesUtf16BytesOrEmptyForNull()
        {
            // "AB" becomes four bytes, each character's low byte followed by a zero, which is
            // UTF-16 little-endian; DBNull gives an empty string, not an empty array.
            Assert.Equal(new byte[] { 65, 0, 66, 0 }, (byte[])ConvertData.CBinary((object)"AB"));
            Assert.Equal("", ConvertData.CBinary((object)DBNull.Value));
        }
    }
}
