/*
 * Non-generic IComparer that orders objects by their string form, optionally shorter-first,
 * case-insensitive and in descending order.
 */
using System.Collections.Generic;
using System.Collections;

namespace SylaBex
{
    /// <summary>
    /// 排序字符串
    /// </summary>
    public class StringCompare : IComparer
    {
        private bool _ignoreLength;
        private bool _ignoreCase;
        private bool _isASC;
        public StringCompare(bool ignoreLength, bool ignoreCase, bool isASC)
        {
            _ignoreLength = ignoreLength;
            _ignoreCase = ignoreCase;
            _isASC = isASC;
        }

        #region IComparer 成员

        /// <summary>
        /// Both arguments must be non-null, because ToString is called on each.
        /// </summary>
        public int Compare(object obj1, object obj2)
        {
            int outValue = 0;
            string str1=obj1.ToString();
            string str2=obj2.ToString();
            if (!_ignoreLength)
            {
                // Unless length is ignored, a shorter string always sorts first: "b" precedes "aa"
                // even though it follows it alphabetically.
                if (str1.Length > str2.Length)   //首先比较两个字符串的长度
                    outValue = 1;
                else if(str1.Length<str2.Length)
                    outValue = -1;
            }

            if (outValue == 0)
               outValue = string.Compare(str1, str2, _ignoreCase);

            // Descending order flips the sign and normalises the result to 1 or -1.
            if (outValue != 0 && !_isASC)
                outValue = (outValue < 0) ? 1 : -1;

            return outValue;
        }

        #endregion
    }
}
