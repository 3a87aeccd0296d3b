using System;
using System.Globalization;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Provides additional methods to DateTime
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// Converts a DateTime object to UnixTimeStamp in UTC
        /// </summary>
        /// <param name="dateTime">The DateTime to be converted</param>
        /// <param name="inMiliseconds">Flag to indicat miliseconds</param>
        /// <returns>The UnixTimeStamp in UTC</returns>
        public static long ToUnixTimestamp(this DateTime dateTime, bool inMiliseconds = false)
        {
            // A local-time input is converted to UTC first; other kinds are taken as UTC.
            // The cast truncates, so 1.9 s becomes 1.
            var ts = ((dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime) - new DateTime(1970, 1, 1, 0, 0, 0, 0));
            if (inMiliseconds)
                return (long) ts.TotalMilliseconds;
            else
                return (long) ts.TotalSeconds;
        }

        /// <summary>
        /// Converts a Unix timestamp to DateTime
        /// </summary>
        /// <param name="unixTime">The loating point integer unix timestamp converted to DateTime </param>
        /// <param name="inMiliseconds">Flag to indicate converstion from miliseconds to seconds</param>
        /// <returns>The DateTime equivalent to the Unix timestamap</returns>
        public static DateTime FromUnixTime(this long unixTime, bool inMiliseconds = false)
        {
            // The result always has Utc kind. For example, 86400 gives 1970-01-02 00:00:00 UTC.
            DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            if (!inMiliseconds)
                return time.AddSeconds(unixTime);
            else
                return time.AddMilliseconds(unixTime);
        }

        /// <summary>
        /// Returns string in a date time format like iso8601.
        /// </summary>
        /// <param name="dateTime">DateTime to be converted</param>
        /// <returns>Specific string format of dateTime</returns>
        public static string ToDateTimeString(this DateTime dateTime)
        {
            // The format has no time-zone designator, and the time separator comes from the
            // current culture.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        
        /// <summary>
        /// Gets the ISO 8601 week number of a DateTime value
        /// </summary>
        /// <param name="date">DateTime</param>
        /// <returns>Week of Year</returns>
        public static int WeekOfYearISO8601(this DateTime date)
        {
            // Sunday maps from 0 to 7 so the week runs Monday to Sunday. Shifting to that week's
            // Thursday then makes FirstFourDayWeek give the ISO week. For example, Monday
            // 2018-12-31 moves to Thursday 2019-01-03, which is week 1.
            var day = (int)System.Globalization.CultureInfo.CurrentCulture.Calendar.GetDayOfWeek(date);
            return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                date.AddDays(4 - (day == 0 ? 7 : day)),
                CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
    }
}
