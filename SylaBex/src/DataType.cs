using System;

namespace SylaBex
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public sealed class DataType
    {
        /// <summary>
        /// The class only groups string constants, so an instance carries no state. Each value is a
        /// short lowercase token, such as "int" for Integer and "long" for BigInt. Changing a value
        /// changes every string compared against it.
        /// </summary>
        public DataType()
        {
        }
        /// <summary>
        /// 单个字符
        /// </summary>
        public const string Char = "char";
        /// <summary>
        /// 字符串
        /// </summary>
        public const string String = "string";
        /// <summary>
        /// 32 位整数 以 10位数字进行描述
        /// </summary>
        public const string Integer = "int";
        /// <summary>
        /// 64位整数 以 20位数字进行描述
        /// </summary>
        public const string BigInt = "long";
        /// <summary>
        /// 16位整数 以 6位数字进行描述
        /// </summary>
        public const string SmallInt = "int16";
        /// <summary>
        /// 单精度浮点数
        /// </summary>
        public const string Float = "float";
        /// <summary>
        /// 双精度浮点数
        /// </summary>
        public const string Double = "double";
        /// <summary>
        /// 日期
        /// </summary>
        public const string Date = "date";
        /// <summary>
        /// 小时：分钟：秒
        /// </summary>
        public const string Time = "time";
        /// <summary>
        /// 布尔类型
        /// </summary>
        public const string Boolean = "bool";
        /// <summary>
        /// 对象
        /// </summary>
        public const string Object = "object";
        /// <summary>
        /// 文本类型
        /// </summary>
        public const string Text = "text";
        /// <summary>
        /// 二进制数据流
        /// </summary>
        public const string Binary = "binary";
    }
}
