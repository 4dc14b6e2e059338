/*
 * Pins down ArgumentCheck's null, empty-string and range guards, checking whether each call throws
 * and which ParamName or ActualValue the exception carries.
 */
using System;
using Xunit;

namespace SylaBex.Tests
{
    public class ArgumentCheckTests
    {
        [Fact]
        public void CheckNull_TreatsDBNullAsNull()
        {
            // The one-argument CheckNull returns a bool, and DBNull.Value counts as null while a
            // boxed zero does not; the two-argument form throws with the given name.
            Assert.True(ArgumentCheck.CheckNull(null));
            Assert.True(ArgumentCheck.CheckNull(DBNull.Value));
            Assert.False(ArgumentCheck.CheckNull(0));
            Assert.Equal("p", Assert.Throws<ArgumentNullException>(() => ArgumentCheck.CheckNull(DBNull.Value, "p")).ParamName);
        }

        [Fact]
        public void CheckEmptyString_ThrowsArgumentNullForEmpty()
        {
            Assert.Equal("p", Assert.Throws<ArgumentNullException>(() => ArgumentCheck.CheckEmptyString("", "p")).ParamName);
            ArgumentCheck.CheckEmptyString("a", "p");
        }

        /// <summary>
        /// The range is 1 to 10: both ends pass, while 0 and 11, one step outside, must throw with
        /// the offending value as ActualValue.
        /// </summary>
        [Theory]
        [InlineData(1, false)]
        [InlineData(10, false)]
        [InlineData(0, true)]
        [InlineData(11, true)]
        public void CheckRange_BoundsAreInclusive(int arg, bool throws)
        {
            var ex = Record.Exception(() => ArgumentCheck.CheckRange(arg, "p", 1, 10));
            if (!throws) { Assert.Null(ex); return; }
            Assert.Equal(arg, Assert.IsType<ArgumentOutOfRangeException>(ex).ActualValue);
        }

        [Fact]
        public void CheckRange_MinOnlyAndLongOverloads()
        {
            // With only a minimum there is no upper bound, so int.MaxValue passes; the long
            // overloads keep the same inclusive bounds.
            ArgumentCheck.CheckRange(5, "p", 5);
            ArgumentCheck.CheckRange(int.MaxValue, "p", 5);
            Assert.Equal(4, Assert.Throws<ArgumentOutOfRangeException>(() => ArgumentCheck.CheckRange(4, "p", 5)).ActualValue);
            ArgumentCheck.CheckRange(5L, "p", 1L, 5L);
            Assert.Equal(6L, Assert.Throws<ArgumentOutOfRangeException>(() => ArgumentCheck.CheckRange(6L, "p", 1L, 5L)).ActualValue);
            Assert.Equal(0L, Assert.Throws<ArgumentOutOfRangeException>(() => ArgumentCheck.CheckRange(0L, "p", 1L)).ActualValue);
        }
    }
}
