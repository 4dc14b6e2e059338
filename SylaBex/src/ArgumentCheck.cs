using System;

namespace SylaBex
{
    /// <summary>
    /// 此类型中包含一组静态方法，这些方法用于检查方法参数
    /// </summary>
    public class ArgumentCheck
    {
        /// <summary>
        /// 参数为空检查
        /// </summary>
        /// <param name="arg">参数值</param>
        public static bool CheckNull(object arg)
        {

            // DBNull.Value counts as null, so database nulls are rejected as well.
            if (arg == null || arg == System.DBNull.Value) return true;
            return false;

        }

        /// <summary>
        /// 参数为空检查
        /// </summary>
        /// <param name="arg">参数值</param>
        /// <param name="paramName">参数名称</param>
        public static void CheckNull(object arg, string paramName)
        {
            if (CheckNull(arg))
            {
                throw new ArgumentNullException(paramName, "参数不允许为null！");
            }
        }

        /// <summary>
        /// 字符串参数为空检查
        /// </summary>
        /// <param name="arg">字符串参数值</param>
        public static bool CheckEmptyString(string arg)
        {
            // What counts as empty is decided by StringUtil.IsEmpty.
            return StringUtil.IsEmpty(arg);
        }

        /// <summary>
        /// 字符串参数为空检查
        /// </summary>
        /// <param name="arg">字符串参数值</param>
        /// <param name="paramName">参数名称</param>
        public static void CheckEmptyString(string arg, string paramName)
        {
            if (CheckEmptyString(arg))
            {
                // An empty string also raises ArgumentNullException, so a catch for that type sees
                // both cases.
                throw new ArgumentNullException(paramName, "参数不允许为null或空串！");
            }
        }

        /// <summary>
        /// 整型范围检查
        /// </summary>
        /// <param name="arg">整型参数值</param>
        /// <param name="paramName">参数名称</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        public static void CheckRange(int arg, string paramName, int minValue, int maxValue)
        {
            // Both bounds are inclusive: with 1 and 10, the values 1 and 10 pass and 0 and 11
            // throw; if minValue is above maxValue, every value throws.
            if (arg < minValue || arg > maxValue)
            {
                // The exception carries the rejected value as ActualValue.
                throw new ArgumentOutOfRangeException(paramName, arg, "参数超出了所允许的范围！");
            }
        }

        /// <summary>
        /// 整型范围检查
        /// </summary>
        /// <param name="arg">整型参数值</param>
        /// <param name="paramName">参数名称</param>
        /// <param name="minValue">最小值</param>
        public static void CheckRange(int arg, string paramName, int minValue)
        {
            // The minimum is inclusive, and there is no upper bound.
            if (arg < minValue)
            {
                throw new ArgumentOutOfRangeException(paramName, arg, "参数小于允许的最小值[" + minValue.ToString() + "]！");
            }
        }

        /// <summary>
        /// 长整型范围检查
        /// </summary>
        /// <param name="arg">长整型参数值</param>
        /// <param name="paramName">参数名称</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        public static void CheckRange(long arg, string paramName, long minValue, long maxValue)
        {
            if (arg < minValue || arg > maxValue)
            {
                throw new ArgumentOutOfRangeException(paramName, arg, "参数超出了所允许的范围[" + minValue.ToString() + " - " + maxValue.ToString() + "] ！");
            }
        }

        /// <summary>
        /// 长整型范围检查
        /// </summary>
        /// <param name="arg">长整型参数值</param>
        /// <param name="paramName">参数名称</param>
        /// <param name="minValue">最小值</param>
        public static void CheckRange(long arg, string paramName, long minValue)
        {
            if (arg < minValue)
            {
                throw new ArgumentOutOfRangeException(paramName, arg, "参数小于允许的最小值[" + minValue.ToString() + "]！");
            }
        }
    }
}
