using System;

namespace SylaBex
{
    /// <summary>
    /// long类型的辅助方法集合类
    /// </summary>
    public sealed class LongUtil
    {
        /// <summary>
        /// 解析OID字符串,转换为数值.当OID大于0时,才返回,否则返回为0
        /// </summary>
        /// <param name="str">OID</param>
        /// <returns>数值</returns>
        public static long ParseOID(string str)
        {
            // Null or empty gives 0, other non-numeric text makes long.Parse throw, and negative
            // values are clamped to 0.
            if (str == null || str == "") return 0;
            long oid = long.Parse(str);
            if (oid < 0) oid = 0;
            return oid;
        }

        /// <summary>
        /// 转换字符串二进制
        /// </summary>
        public static long ConvertBit(string str)
        {
            double result = 0;

            // Character i weighs 2^i, so the string is read lowest bit first: "011" gives 2 + 4 =
            // 6.
            for (int i = str.Length - 1; i > -1; i--)
            {
                //如果数组对应位的数等于1,则对应的2^n 相加
                if (str[i] == '1')
                    result += Math.Pow(2, i);
            }
            return (long)result;
        }

        /// <summary>
        /// long转化为二进制字符串
        /// </summary>
        public static string ConvertToBit(long val)
        {
            // The sign is dropped, and the digits come out lowest bit first to match ConvertBit: 6
            // gives "011"; long.MinValue makes Math.Abs throw OverflowException.
            return convert(Math.Abs(val) * 2);
        }

        private static string convert(long val)
        {
            // Halving on entry undoes the doubling done by the caller, so the first digit emitted
            // is the lowest bit.
            val = val / 2;
            if (val < 2)
                return val.ToString();
            else
                return (val % 2).ToString() + convert(val);
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        public static long Round(decimal val)
        {
            // Halves round away from zero: 2.5 gives 3 and -2.5 gives -3.
            return (long)Math.Round(val, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 入
        /// </summary>
        public static long RoundCeiling(decimal val)
        {
            // Rounds up to the next whole number: 1.2 gives 2 and 1 stays 1.
            return (long)Math.Ceiling(val);
        }

        /// <summary>
        /// 舍
        /// </summary>
        public static long RoundFloor(decimal val)
        {
            return (long)Math.Floor(val);
        }

        /// <summary>
        /// 解析字符串为long类型,字符为null及empty时返回为0,其他直接转换
        /// </summary>
        /// <param name="val">字符串</param>
        /// <returns>long返回值</returns>
        public static long Parse(string val)
        {
            if (val == null || val.Trim().Length == 0) return 0;
            return long.Parse(val.Trim());
        }
    }
}
