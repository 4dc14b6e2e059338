namespace SylaBex
{
    /// <summary>
    /// 字符串常用方法
    /// </summary>
    public sealed class StringUtil
    {
        /// <summary>
        /// null或空串
        /// </summary>
        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
