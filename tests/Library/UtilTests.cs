/*
 * Checks the parsing, formatting and rounding helpers of DateUtil, DecimalUtil, LongUtil,
 * NumericUtil, BoolUtil and StringCompare on fixed inputs.
 */
using System;
using Xunit;

namespace SylaBex.Tests
{
    public class UtilTests
    {
        /// <summary>
        /// A fixed timestamp with non-zero hours, minutes and seconds, so each format's fields can
        /// be told apart.
        /// </summary>
        static readonly DateTime D = new DateTime(2024, 1, 31, 13, 5, 9);

        [Fact]
        public void DateUtil_Formats()
        {
            Assert.Equal("2024-01-31", DateUtil.FormatDate(D));
            Assert.Equal("13:05:09", DateUtil.FormatTime(D));
            Assert.Equal("202401311305", DateUtil.FormatDateTime12(D));
            Assert.Equal("20240131130509", DateUtil.FormatDateTime14(D));
            Assert.Equal("2024-01-31 13:05:09", DateUtil.FormatDateTime(D));
            // The two times are joined in 14-digit form, with underscores between date and time
            // and between the two times.
            Assert.Equal("20240131_130509_20240131_130509", DateUtil.FormatDateTimeForFile(D, D));
        }

        [Fact]
        public void DateUtil_CombineTakesDateAndTime()
        {
            // Combine keeps the date of the first argument and the time of day of the second,
            // milliseconds included.
            var r = DateUtil.Combine(new DateTime(2024, 1, 31, 8, 0, 0), new DateTime(2000, 5, 6, 13, 5, 9, 123));
            Assert.Equal(new DateTime(2024, 1, 31, 13, 5, 9, 123), r);
        }

        [Fact]
        public void DateUtil_ValidateClamps()
        {
            // Dates outside DateUtil.MinValue to MaxValue are clamped to the nearer bound, and a
            // date inside is returned unchanged.
            Assert.Equal(DateUtil.MinValue, DateUtil.Validate(new DateTime(1900, 1, 1)));
            Assert.Equal(DateUtil.MaxValue, DateUtil.Validate(DateTime.MaxValue));
            Assert.Equal(D, DateUtil.Validate(D));
        }

        [Theory]
        [InlineData("20240131130509", "yyyyMMddHHmmss", true)]
        [InlineData("2024013113", "yyyyMMddHHmmss", false)]
        [InlineData("20240131130509", "yyyyMMdd", false)]
        public void DateUtil_ParseOrDefault(string s, string format, bool parsed)
        {
            // Parsing needs an exact match, so too few digits, or digits beyond the format, both
            // give the passed default.
            Assert.Equal(parsed ? D : DateUtil.InvalidValue, DateUtil.Parse(s, format, DateUtil.InvalidValue));
        }

        /// <summary>
        /// Format returns the absolute value when plus is true and its negation otherwise, whatever
        /// the input's sign.
        /// </summary>
        [Theory]
        [InlineData(-3, true, 3)]
        [InlineData(3, true, 3)]
        [InlineData(3, false, -3)]
        [InlineData(-3, false, -3)]
        public void DecimalUtil_FormatForcesSign(int val, bool plus, int expected)
        {
            Assert.Equal(expected, DecimalUtil.Format(val, plus));
        }

        [Fact]
        public void DecimalUtil_TurnNegatesCredit()
        {
            Assert.Equal(-5m, DecimalUtil.Turn(5m, true));
            Assert.Equal(5m, DecimalUtil.Turn(5m, false));
        }

        [Fact]
        public void LongUtil_ParseOID()
        {
            Assert.Equal(42, LongUtil.ParseOID("42"));
            // Negative text and null both give 0, but non-numeric text throws FormatException.
            Assert.Equal(0, LongUtil.ParseOID("-5"));
            Assert.Equal(0, LongUtil.ParseOID(null));
            Assert.Throws<FormatException>(() => LongUtil.ParseOID("x"));
        }

        [Fact]
        public void LongUtil_BitsAreLowestFirstAndRoundTrip()
        {
            // Bits are read lowest first: "011" is 0*1 + 1*2 + 1*4 = 6; ConvertToBit(-6) gives the
            // same string, so the sign is dropped, and 0 to 69 must round-trip.
            Assert.Equal(6, LongUtil.ConvertBit("011"));
            Assert.Equal("011", LongUtil.ConvertToBit(-6));
            for (long v = 0; v < 70; v++) Assert.Equal(v, LongUtil.ConvertBit(LongUtil.ConvertToBit(v)));
        }

        [Fact]
        public void LongUtil_Rounding()
        {
            // 2.5 rounds up to 3, not to even; RoundCeiling and RoundFloor leave whole values
            // unchanged.
            Assert.Equal(3, LongUtil.Round(2.5m));
            Assert.Equal(2, LongUtil.RoundCeiling(1.2m));
            Assert.Equal(1, LongUtil.RoundCeiling(1m));
            Assert.Equal(1, LongUtil.RoundFloor(1.8m));
            Assert.Equal(3, LongUtil.RoundFloor(3m));
        }

        [Fact]
        public void LongUtil_ParseTrimsAndZeroesBlank()
        {
            Assert.Equal(12, LongUtil.Parse(" 12 "));
            Assert.Equal(0, LongUtil.Parse("  "));
        }

        [Fact]
        public void NumericUtil_ParseWithDefaults()
        {
            Assert.Equal(12, NumericUtil.Parse("12"));
            Assert.Equal(5, NumericUtil.Parse("x", 5));
            Assert.Equal(9999999999L, NumericUtil.ParseLong("9999999999"));
            Assert.Equal(3L, NumericUtil.ParseLong("x", 3));
        }

        [Theory]
        [InlineData("192.168.1.10", 192168001010L)]
        [InlineData("1.x.3.4", 1000003004L)]
        [InlineData("1.2.3", 0L)]
        public void NumericUtil_ParseIP(string ip, long expected)
        {
            Assert.Equal(expected, NumericUtil.ParseIP(ip));
        }

        /// <summary>
        /// A boolean word is tried first, then a number where non-zero is true; other text gives
        /// the default, and "0" gives false even with default true.
        /// </summary>
        [Theory]
        [InlineData("True", true)]
        [InlineData("2", true)]
        [InlineData("abc", false)]
        [InlineData("abc", true, true)]
        [InlineData("0", false, true)]
        public void BoolUtil_ParseStringThenNumber(string s, bool expected, bool defaultValue = false)
        {
            Assert.Equal(expected, BoolUtil.Parse(s, defaultValue));
        }

        /// <summary>
        /// Without ignoreLength the shorter "b" sorts before "aa"; with it, text order puts "b"
        /// after "aa"; case-sensitively "a" precedes "A"; asc false flips each sign.
        /// </summary>
        [Theory]
        [InlineData(false, false, true, "b", "aa", -1)]
        [InlineData(true, false, true, "b", "aa", 1)]
        [InlineData(true, true, true, "A", "a", 0)]
        [InlineData(true, false, true, "a", "A", -1)]
        [InlineData(false, false, false, "b", "aa", 1)]
        [InlineData(true, false, false, "b", "aa", -1)]
        public void StringCompare_LengthCaseAndOrder(bool ignoreLength, bool ignoreCase, bool asc, string a, string b, int expected)
        {
            Assert.Equal(expected, new StringCompare(ignoreLength, ignoreCase, asc).Compare(a, b));
        }
    }
}
