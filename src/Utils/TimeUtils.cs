/*
 * Time helpers: the current local time, and a UTC time converted to US Eastern time.
 */
using System;

namespace nortaLix.Utils
{
    public static class TimeUtils
    {
        public static DateTime Test_Date_Now
        {
            get { return DateTime.Now; }
        }

        public static DateTime ConvertUTCToESTDate(DateTime utc)
        {
            TimeZoneInfo est;
            try
            {
                // The Windows zone id is tried first; where zones use IANA ids this throws and the
                // next id is used.
                est = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            }
            catch (TimeZoneNotFoundException)
            {
                est = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");
            }
            // Daylight saving is applied; a utc value whose Kind is Local throws.
            return TimeZoneInfo.ConvertTimeFromUtc(utc, est);
        }
    }
}
