/*
 * Converts loosely typed values, such as database fields or text, into bool, date, number and byte
 * values, falling back to false, zero, a given default or the current time instead of throwing on
 * most bad input. The object overloads treat null and DBNull as missing and pass anything else on
 * as its ToString text to the matching string overload, which does the parsing.
 */
using System;
using System.Text;
using System.Data;

namespace SylaBex
{
    /// <summary>
    /// Abstract with a protected constructor, yet every member is static and is called on the type
    /// itself.
    /// </summary>
    public abstract class ConvertData
    {
        protected ConvertData()
        {

        }

        #region 字符转换

        public static bool CBool(string input)
        {
            if (!string.IsNullOrEmpty(input))
            {
                // The text is trimmed and compared case-insensitively, so " YES " and "1" give
                // true, while "2", "on" or an empty string give false.
                input = input.Trim();
                return (string.Compare(input, "true", true) == 0
                    || string.Compare(input, "yes", true) == 0
                    || string.Compare(input, "1", true) == 0);
            }
            return false;
        }

        public static bool CBool(object input)
        {
            return CBool(Convert.ToString(input));
        }

        public static int CBoolTo(object input)
        {
            // Convert.ToString turns null into an empty string, which gives 0; unlike CBool the
            // text is not trimmed, so " 1" gives 0.
            string tmp = Convert.ToString(input);
            if (tmp.ToLower() == "true" || tmp == "1" || tmp.ToLower() == "yes")
            {
                return 1;
            }
            return 0;
        }

        public static DateTime CDate(object input)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return CDate(input.ToString());
            }
            // Null and DBNull give the current time, not DateTime.MinValue.
            return DateTime.Now;
        }

        public static DateTime CDate(string input)
        {
            DateTime date;
            if (!DateTime.TryParse(input, out date))
            {
                // When the text will not parse as a date, an eight-character value is split into
                // parts of 4, 2 and 2 characters and rejoined with hyphens, so digits laid out as
                // year, month, day can still parse; anything still unparsable becomes
                // DateTime.Now.
                if (input.Length == 8)
                {
                    input = string.Format("{0}-{1}-{2}", input.Substring(0, 4), input.Substring(4, 2), input.Substring(6, 2));
                }
                if (!DateTime.TryParse(input, out date))
                {
                    date = DateTime.Now;
                }
            }
            return date;
        }
        public static string CDate(object input, string format)
        {
            return CDate(input).ToString(format);
        }

        /// <param name="defaultValue">默认值可以设置为null</param>
        public static DateTime? CDate(string input, DateTime? defaultValue)
        {
            DateTime date;
            // Only DateTime.TryParse is tried here, with no eight-character fallback, so a null
            // default lets the caller see that parsing failed.
            if (!DateTime.TryParse(input, out date))
            {
                return defaultValue;
            }
            return date;
        }

        public static decimal CDecimal(object input)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return ConvertData.CDecimal(input.ToString());
            }
            return 0;
        }

        public static decimal CDecimal(string input)
        {
            decimal result;
            // A failed parse leaves result at 0, so null, empty or non-numeric text returns 0.
            decimal.TryParse(input, out result);
            return result;
        }

        public static decimal CDecimal(string input, decimal defaultValue)
        {
            decimal temp;
            if (decimal.TryParse(input, out temp))
            {
                return temp;
            }
            return defaultValue;
        }

        public static string CDecimalTo(object input)
        {
            string result = "0";
            if (input == null || input.ToString() == "")//为空或空
                return result;
            // Strings pass through unchanged, so "abc" stays "abc"; other values go through
            // Convert.ToDecimal.
            if (input.GetType().Equals(typeof(string))) //如果是字符类型,直接返回
                result = input.ToString();
            else
            {
                decimal v = Convert.ToDecimal(input);
                // For a tiny positive value such as 0.00005, adding 1 gives 1.00005, its text
                // after the first character is ".00005", and the result is "0.00005"; for
                // -0.00005, subtracting 1 gives -1.00005 and the result is "-0.00005".
                if (v < 0.0001M && v > 0)               //大于0,小于0.0001
                    result = "0" + (++v).ToString().Substring(1);
                else if (v > -0.0001M && v < 0)         //小于0,大于-0.0001
                    result = "-0" + (--v).ToString().Substring(2);
                else
                    result = v.ToString();
            }
            return result;
        }

        public static double CDouble(object input)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return CDouble(input.ToString());
            }
            return 0;
        }

        public static double CDouble(string input)
        {
            // Empty input and failed parses both give 0.
            if (string.IsNullOrEmpty(input))
            {
                return 0;
            }

            double temp;
            double.TryParse(input, out temp);
            return temp;
        }

        public static float CFloat(object input)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return CFloat(input.ToString());
            }

            return 0;
        }

        public static float CFloat(string input)
        {
            float temp;
            float.TryParse(input, out temp);
            return temp;
        }

        public static int CInt(object input)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return CInt(input.ToString());
            }

            return 0;
        }

        public static int CInt(string input)
        {
            return CInt(input, 0);
        }

        public static int CInt(object input, int defaultValue)
        {
            if (!System.Convert.IsDBNull(input) && !object.Equals(input, null))
            {
                return CInt(input.ToString(), defaultValue);
            }

            return defaultValue;
        }

        public static int CInt(string input, int defaultValue)
        {
            double temp;
            // The text is read as a double and floored, so "3.7" gives 3, "-3.2" gives -4 and
            // "1e3" gives 1000; Convert.ToInt32 throws OverflowException when the floored value is
            // outside the int range.
            if (double.TryParse(input, out temp))
            {
                temp = Math.Floor(temp);
                return Convert.ToInt32(temp);
            }

            return defaultValue;
        }

        public static object CBinary(string input)
        {
            // UnicodeEncoding writes UTF-16 little-endian with no byte order mark from GetBytes,
            // two bytes per character, so "ab" becomes four bytes; the array is returned typed as
            // object.
            Encoding ce = new UnicodeEncoding();
            return ce.GetBytes(input);
        }

        public static object CBinary(object input)
        {
            // Null and DBNull give an empty string rather than a byte array.
            if (System.Convert.IsDBNull(input) || object.Equals(input, null)) return "";
            return CBinary(Convert.ToString(input));   
        }

        #endregion
    } // end of public class
}
