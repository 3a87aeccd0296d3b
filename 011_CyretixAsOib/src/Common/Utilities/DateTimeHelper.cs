namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Globalization;
    using System.Xml;

    /// <summary>
    /// Helper class to handle data time value parsing, conversion, etc
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// The bounds are rebuilt only to get Utc kind, so every clamped result is Utc. Whole
        /// seconds only: _utcMaxValue is 23:59:59.0, not DateTime.MaxValue's 23:59:59.9999999.
        /// </summary>
        private static readonly DateTime _utcMinValue = new DateTime(DateTime.MinValue.Year,
                                                                    DateTime.MinValue.Month,
                                                                    DateTime.MinValue.Day,
                                                                    DateTime.MinValue.Hour,
                                                                    DateTime.MinValue.Minute,
                                                                    DateTime.MinValue.Second,
                                                                    DateTimeKind.Utc);

        private static readonly DateTime _utcMaxValue = new DateTime(DateTime.MaxValue.Year,
                                                                    DateTime.MaxValue.Month,
                                                                    DateTime.MaxValue.Day,
                                                                    DateTime.MaxValue.Hour,
                                                                    DateTime.MaxValue.Minute,
                                                                    DateTime.MaxValue.Second,
                                                                    DateTimeKind.Utc);


        /// <summary>
        /// These are not readonly, and the clamps in ToUtc depend on their values.
        /// </summary>
        private static DateTime _localMinDate = DateTime.SpecifyKind(new DateTime(1900, 1, 1, 0, 0, 0), DateTimeKind.Local);
        private static DateTime _localMaxDate = DateTime.SpecifyKind(new DateTime(9999, 12, 31, 23, 59, 59), DateTimeKind.Local);
  
        //Converts the input DateTime to Utc DateTime
        //For all the input DateTime Value that is less than local Min Date, convert it to the DateTimeHelper.MinValue
        //For all the input DateTime Value that is larger than the local Max Date Time, convert it to the DateTimeHelper.MaxValue
        /// <summary>
        /// Convert a DateTime value to UTC format
        /// </summary>
        /// <param name="dtInput">The input DateTime value</param>
        /// <returns>The converted UTC</returns>
        public static DateTime ToUtc(DateTime dtInput)
        {
            DateTime dtUTCValue = dtInput;

            // Unspecified input is read as local time, so it is shifted by the local offset before
            // clamping.
            if (dtUTCValue.Kind == DateTimeKind.Unspecified)
            {
                dtUTCValue = DateTime.SpecifyKind(dtUTCValue, DateTimeKind.Local);
            }

            dtUTCValue = dtUTCValue.ToUniversalTime();

            // The local bounds are converted with the machine's time zone, so the clamp points
            // move with it. At a fixed UTC+2 offset, local 1900-01-01 00:00 is 1899-12-31 22:00
            // UTC. Both bounds are inclusive.
            if (dtUTCValue.ToUniversalTime() <= _localMinDate.ToUniversalTime())
            {
                //if the input date is less than the local MinDate, then set the return to the utc MinValue
                dtUTCValue = _utcMinValue;
            }

            // This runs after the minimum clamp; a value clamped to _utcMinValue cannot match
            // here.
            if (dtUTCValue.ToUniversalTime() >= _localMaxDate.ToUniversalTime())
            {
                //if the input date is larger than the local MaxDate,then set the return to the utc MaxValue
                dtUTCValue = _utcMaxValue;
            }

            return dtUTCValue;
        }

        /// <summary>
        /// Convert DateTime value to string with UTC mode
        /// </summary>
        /// <param name="dt">Value of DateTime</param>
        /// <returns>converted String ValueF</returns>
        /// <exception cref="FormatException">throw if serialization is fail</exception>
        public static string ToUtcString(DateTime dt)
        {
            return XmlConvert.ToString(dt, XmlDateTimeSerializationMode.Utc);
        }

        /// <summary>
        /// Convert Time span to durtion time
        /// </summary>
        /// <param name="duration">TimeSpan</param>
        /// <returns>duration time</returns>
        public static string ToDurationTime(TimeSpan duration)
        {
            // Produces an xsd:duration, for example ninety minutes gives "PT1H30M".
            return XmlConvert.ToString(duration);
        }

        /// <summary>
        /// Check if DateTime is valid, it should be able to be parsed then
        /// the time should not be less than current time
        /// </summary>
        /// <param name="strTime">Input string value</param>
        /// <returns>true if valid, else return false</returns>
        public static bool IsValid(string strTime)
        {
            string reason;

            return IsValid(strTime, out reason);
        }

        /// <summary>
        /// Check if DateTime is valid, it should be able to be parsed then
        /// the time should not be less than current time. If value is invalid, it will
        /// return the reason of the invalid
        /// </summary>
        /// <param name="strTime">Input string value</param>
        /// <param name="reason">Invalid reason</param>
        /// <returns>true if valid, else return false</returns>
        public static bool IsValid(string strTime, out string reason)
        {
            reason = string.Empty;

            if (string.IsNullOrEmpty(strTime))
            {
                reason = "strTime must not be an empty string";
                return false;
            }

            DateTime inputTime;

            // A null provider means the current culture. RoundtripKind keeps the zone: "Z" gives
            // Utc, an offset gives Local, and no zone gives Unspecified, which ToUniversalTime
            // treats as local.
            bool parseSuccess = DateTime.TryParse(strTime, 
                                                    null, 
                                                    DateTimeStyles.RoundtripKind, 
                                                    out inputTime);
            if (!parseSuccess)
            {
                reason = "strTime could not be parsed";
                return false;
            }

            // A time equal to now counts as valid. UtcNow is read again in the message, so the
            // shown value can be a little later.
            bool isTimeValid = inputTime.ToUniversalTime() >= DateTime.UtcNow;

            if (!isTimeValid)
            {
                reason = "The parsed UTC time :" + inputTime.ToUniversalTime() + " is less than the current UTC time: " + DateTime.UtcNow;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the string value is durtion time
        /// </summary>
        /// <param name="strTime">The string value to check</param>
        /// <returns>true if durtion is parsed successfully, else return false</returns>
        public static bool IsDuration(string strTime)
        {
            if (string.IsNullOrEmpty(strTime)) return false;

            // This is only a case-sensitive prefix test; the rest of the string is not parsed.
            return strTime.StartsWith("P");
        }

        /// <summary>
        /// Convert string to DateTime. If string is a PXDXHXMXSX (time duration), the value will be
        /// added to the current time. The result is returned as UTC date time
        /// </summary>
        /// <param name="strTime">DateTime value in string</param>
        /// <returns>Converted DateTime</returns>
        public static DateTime ConvertStringToDateTime(string strTime)
        {
            // A null string throws here. Durations are added to the local now, so "PT30M" gives
            // thirty minutes from now, in UTC.
            if (strTime.StartsWith("P"))
            {
                DateTime timestart = DateTime.Now;
                timestart = timestart.Add(XmlConvert.ToTimeSpan(strTime));
                return timestart.ToUniversalTime();
            }

            // The result has Utc kind; unparseable text throws FormatException.
            return XmlConvert.ToDateTime(strTime, XmlDateTimeSerializationMode.Utc);
        }

        public static string BuildDataBaseString(DateTime dt)
        {
            // The fixed en-US culture keeps the output independent of the thread culture; the
            // first 'G' pattern is "M/d/yyyy h:mm:ss tt".
            IFormatProvider format = new CultureInfo("en-US", true);
            return dt.GetDateTimeFormats('G', format)[0];
        }
    }
}
