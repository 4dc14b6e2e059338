/*
 * Static helpers that format numbers with group separators and parse int, long and dotted
 * four-part text, swallowing parse errors and substituting a default.
 */
using System;

namespace SylaBex
{
    public sealed class NumericUtil
    {
        private NumericUtil()
        {
        }

        public static string ToFileSize(int value)
        {
            // N0 uses the current culture, so 1234567 becomes 1,234,567 under en-US, with no unit
            // suffix.
            return value.ToString("N0");
        }
        public static string ToFileSize(Int64 value)
        {
            return value.ToString("N0");
        }

        public static int Parse(string value)
        {
            return Parse(value, 0);
        }

        public static int Parse(string value, int defaultValue)
        {
            int ret;

            try
            {
                // Any failure, including null, overflow or non-digits, yields defaultValue.
                ret = int.Parse(value);
            }
            catch (Exception)
            {
                ret = defaultValue;
            }

            return ret;
        }

        public static Int64 ParseLong(string value)
        {
            return ParseLong(value, 0);
        }

        public static Int64 ParseLong(string value, int defaultValue)
        {
            Int64 ret;

            try
            {
                ret = Int64.Parse(value);
            }
            catch (Exception)
            {
                ret = defaultValue;
            }

            return ret;
        }

        /// <summary>
        /// IP 转换成数字
        /// </summary>
        public static Int64 ParseIP(string ip)
        {
            string[] seg = ip.Split(new char[] { '.' });
            if (seg.Length != 4) return 0;

            Int64 val = 0;
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    // Each segment fills a base-1000 place, so a.b.c.d gives a*10^9 + b*10^6 +
                    // c*10^3 + d; segments 1, 2, 3, 4 give 1002003004. An unparsable segment adds
                    // 0 while the others still count.
                    val += Int64.Parse(seg[i]) * (Int64)Math.Pow(1000, 3 - i);
                }
                catch { }
            }

            return val;
        }
    }
}
