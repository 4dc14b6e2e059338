/*
 * Sign helpers for decimal amounts: Format forces a value to be non-negative or non-positive, and
 * Turn negates it when a flag is set.
 */
using System;

namespace SylaBex
{
    /// <summary>
    /// decimal常用方法
    /// </summary>
    public sealed class DecimalUtil
    {
        /// <summary>
        /// 对decimal格式化,isPlus为true为正数,isPlus为false为负数
        /// </summary>
        public static decimal Format(decimal val, bool isPlus)
        {
            // Format(-5, true) gives 5 and Format(5, false) gives -5; zero and values already of
            // the wanted sign come back unchanged.
            if (isPlus)
            {
                if (val >= 0) return val;
                return Math.Abs(val);
            }
            else
            {
                if (val <= 0) return val;
                return -val;
            }
        }
        /// <summary>
        /// 反转数值，一般用于会计系统中，贷方为负数
        /// </summary>
        /// <param name="val">数值</param>
        /// <param name="flag">true代表贷方</param>
        public static decimal Turn(decimal val, bool flag)
        {
            if (flag) return -val;
            return val;
        }
    }

}
