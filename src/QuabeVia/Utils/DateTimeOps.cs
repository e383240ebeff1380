/*
 * Converts date-time values to and from a fixed ISO 8601-style text layout with a numeric zone
 * offset, and clamps values into a UTC range. FromString builds its exact parse format to match
 * the length of the input's fraction. ToString always writes six fraction digits.
 */
using System;
using System.Globalization;

namespace QuabeVia.Utils
{

    public class DateTimeOps
    {
        /// <summary>
        /// Declared before DATETIME_PRINTFORMAT because static initializers run in textual order.
        /// If it came later, the print format would be built with a null zone part.
        /// </summary>
        private static string ZONE_FORMAT = new string('z',"+00:00".Length);
        private static string LONGEST_FRACTION_FORMAT = new string('f', 7);
        private static string DATETIME_PRINTFORMAT = "yyyy-MM-ddTHH:mm:ss.ffffff" + ZONE_FORMAT;

        //UTC Variables
        private const string UTC_ZONE = "+00:00";
        private const string DATETIME_FORMAT = "yyyy-MM-ddTHH:mm:ss";
        private const int LONGEST_FRACTION_NUM_DIGITS = 7;
        
        /// <summary>
        /// Expects the text to end with a six-character offset such as +00:00, or with Z, which is
        /// replaced by one. The fraction length is the number of characters between the dot and
        /// that offset. Nine digits, for example, exceed the seven the f specifier allows, so the
        /// last two are removed and .fffffff is used. Three digits give .fff.
        /// </summary>
        public static DateTime FromString(string dt)
        {
            if (dt.EndsWith("Z"))
                dt = dt.Replace("Z", UTC_ZONE);
            var format = DATETIME_FORMAT;
            var dotPos = dt.IndexOf('.');
            if (dotPos != -1)
            {
                format += ".";
                //skip zone
                int fractionNumDigits = dt.Length - dotPos - 1 - ZONE_FORMAT.Length;
                if (fractionNumDigits > LONGEST_FRACTION_NUM_DIGITS)
                {//cut down to acceptable value
                    dt = dt.Remove(dotPos + LONGEST_FRACTION_NUM_DIGITS + 1,  
                        fractionNumDigits - LONGEST_FRACTION_NUM_DIGITS);
                    format += LONGEST_FRACTION_FORMAT;
                }
                else
                    format += new string('f',fractionNumDigits);
            }
            format += ZONE_FORMAT;
            return DateTime.ParseExact(dt, //YYYY-MM-DDTHH:mm:ss.[ssss][zzzzz]
                    format,
                    DateTimeFormatInfo.InvariantInfo);
        }
        public static string ToString(DateTime dt)
        {
            return dt.ToString(DATETIME_PRINTFORMAT, DateTimeFormatInfo.InvariantInfo);
        }

        private static DateTime UNIX_EPOCH_MIN = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
        private static DateTime UNIX_EPOCH_MAX = DateTime.SpecifyKind(new DateTime(2038, 1, 1), DateTimeKind.Utc);
        /// <summary>
        /// Converts to UTC first, so an Unspecified value is treated as local time, then clamps it
        /// between the two bounds above.
        /// </summary>
        public static DateTime EnforceUnixEpoch(DateTime dt)
        {
            dt = dt.ToUniversalTime();
            if (dt < UNIX_EPOCH_MIN) dt = UNIX_EPOCH_MIN;
            if (dt > UNIX_EPOCH_MAX) dt = UNIX_EPOCH_MAX;
            return dt;
        }


    }
}
