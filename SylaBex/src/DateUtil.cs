/*
 * Static date helpers for today's bounds, fixed string formats, merging a date with a time,
 * clamping to a supported range, and parsing one compact 14-digit format. The private constructor
 * blocks instances, so the only shared state is the three read-only bounds. Validate reads
 * MinValue and MaxValue. Parse hands the string to a private positional parser and turns any
 * exception into the caller's default.
 */
using System;

namespace SylaBex
{
    public sealed class DateUtil
    {
        private DateUtil()
        {
        }

        public static readonly DateTime InvalidValue = new DateTime(1989, 1, 1);
        public static readonly DateTime MinValue = new DateTime(1990, 1, 1);
        public static readonly DateTime MaxValue = new DateTime(2900, 12, 31, 23, 59, 59, 999);

        public static DateTime NowDate
        {
            get { return DateTime.Now.Date; }
        }

        public static DateTime NowMin
        {
            get
            {
                DateTime today = NowDate;
                // Same instant as NowDate, midnight of today, but rebuilt from its parts, so the
                // result's Kind is Unspecified rather than Local.
                return new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
            }
        }

        public static DateTime NowMax
        {
            get
            {
                DateTime today = NowDate;
                // Seconds precision only: milliseconds are zero, so a moment at 23:59:59.5 today
                // compares greater than NowMax.
                return new DateTime(today.Year, today.Month, today.Day, 23, 59, 59);
            }
        }

        public static DateTime NowTime
        {
            get { return DateTime.Now; }
        }

        public static string FormatDate(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        public static string FormatTime(DateTime dateTime)
        {
            // In custom format strings ':' is the culture's time separator, so these outputs can
            // vary with the current culture.
            return dateTime.ToString("HH:mm:ss");
        }

        public static string FormatDateTime12(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMddHHmm");
        }

        public static string FormatDateTime14(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMddHHmmss");
        }

        public static string FormatDateTime(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 取得文件名字符串
        /// </summary>
        public static string FormatDateTimeForFile(DateTime dateTime)
        {
            return dateTime.ToString("yyyyMMdd_HHmmss");
        }

        /// <summary>
        /// 取得文件名字符串
        /// </summary>
        public static string FormatDateTimeForFile(DateTime from, DateTime to)
        {
            string sFrom = FormatDateTimeForFile(from);
            string sTo = FormatDateTimeForFile(to);
            // The result has the shape yyyyMMdd_HHmmss_yyyyMMdd_HHmmss, with from first and then
            // to.
            return sFrom + "_" + sTo;
        }
        /// <summary>
        /// 日期时间合并。将date日期和time时间合并返回
        /// </summary>
        public static DateTime Combine(DateTime date, DateTime time)
        {
            // Year, month and day come from date, and the clock including milliseconds comes from
            // time; every other part of either argument is dropped.
            DateTime dt = new DateTime(date.Year, date.Month, date.Day,
                time.Hour, time.Minute, time.Second, time.Millisecond);
            return dt;
        }

        public static DateTime Validate(DateTime dt)
        {
            // Clamps into [MinValue, MaxValue]; values already inside the range are returned
            // unchanged.
            if (dt < MinValue)
                dt = MinValue;
            else if (dt > MaxValue)
                dt = MaxValue;

            return dt;
        }



        public static bool TimeEquals(DateTime time1, DateTime time2)
        {
            // TimeOfDay keeps ticks, so times that differ only below a second compare unequal.
            return (time1.TimeOfDay == time2.TimeOfDay);
        }

        public static DateTime Parse(string date, string format, DateTime defaultDateTime)
        {
            // Only this exact, case-sensitive format string is recognised; any other format
            // returns defaultDateTime without looking at date.
            if (format.Equals("yyyyMMddHHmmss"))
            {
                try
                {
                    return _parse_yyyyMMddHHmmss(date);
                }
                catch
                {
                    return defaultDateTime;
                }
            }

            return defaultDateTime;
        }

        private static DateTime _parse_yyyyMMddHHmmss(string date)
        {
            // Positional read: characters 0-3 are the year, 4-5 month, 6-7 day, 8-9 hour, 10-11
            // minute and 12-13 second. Extra trailing characters are ignored. A shorter string,
            // non-digits or out-of-range parts throw, and Parse then falls back to its default.
            string tmp = date.Substring(0, 4);
            int year = int.Parse(tmp);
            tmp = date.Substring(4, 2);
            int month = int.Parse(tmp);
            tmp = date.Substring(6, 2);
            int day = int.Parse(tmp);

            tmp = date.Substring(8, 2);
            int hour = int.Parse(tmp);
            tmp = date.Substring(10, 2);
            int minute = int.Parse(tmp);
            tmp = date.Substring(12, 2);
            int second = int.Parse(tmp);

            return new DateTime(year, month, day, hour, minute, second);
        }
    }
}
