/*
 * Converts strings and integers to bool, trying true/false text first and then falling back to
 * numbers, where any nonzero number counts as true.
 */
using System;

namespace SylaBex
{
    /// <summary>
    /// Description of boolUtil.
    /// </summary>
    public sealed class BoolUtil
    {
        private BoolUtil()
        {
            
        }
        
        public static bool Parse(string value)
        {
            return Parse(value,false);
        }
        
        public static bool Parse(string value,bool defaultValue)
        {
            try
            {
                return Boolean.Parse(value);
            }
            catch
            {
                // Text that Boolean.Parse rejects goes to NumericUtil with the default as 1 or 0,
                // so a fallback number maps back to the same bool; "5" gives true.
                return BoolUtil.Parse(NumericUtil.Parse(value,defaultValue ? 1 : 0));
            }
        }
		
        public static bool Parse(int value)
        {
            return BoolUtil.Parse(value,false);
        }
        
        public static bool Parse(int value,bool defaultValue)
        {
            try
            {
                return value!=0;
            }
            catch(Exception)
            {
                return defaultValue;
            }
        }
    }
}
