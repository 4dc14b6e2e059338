/*
 * Extracts the text between the first start marker and the next end marker after it, returning
 * "$空值" when either marker is empty or not found.
 */
using System;

namespace SylaBex.License
{
    public class StringVal
    {
        public static string GetBody(string pageStr, string strStart, string strEnd, bool inStart, bool inEnd)
        {
            pageStr = pageStr.Trim();
            int startPos = pageStr.IndexOf(strStart);
            if (strStart.Length == 0 || startPos < 0)

                return "$空值";
            pageStr = pageStr.Substring(startPos + strStart.Length, pageStr.Length - startPos - strStart.Length);
            int endPos = pageStr.IndexOf(strEnd);
            if (strEnd.Length == 0 || endPos < 0)
                return "$空值";
            string str = pageStr.Substring(0, endPos);
            // GetBody("x[ab]y", "[", "]", false, true) gives "ab]"; with both flags true it gives
            // "[ab]", and with both false it gives "ab".
            if (inStart)
                str = strStart + str;
            if (inEnd)
                str = str + strEnd;
            str = str.Trim();
            return str;
        }

    }
}
