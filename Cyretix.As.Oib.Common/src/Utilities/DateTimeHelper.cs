namespace Cyretix.As.Oib.Common.Utilities
{
  using System;
  using System.Data.SqlTypes;
  using System.Xml;
  using System.Globalization;

  /// <summary>
  /// Helper routines for dealing with date and time. 
  /// </summary>
  public static class DateTimeHelper
  {
    /// <summary>
    /// Built with Kind Utc so clipped results compare and serialize as UTC; sub-second ticks are
    /// dropped, so this is whole seconds.
    /// </summary>
    private static readonly DateTime _utcMinValue = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, DateTime.MinValue.Hour, DateTime.MinValue.Minute, DateTime.MinValue.Second, DateTimeKind.Utc);
    private static readonly DateTime _utcMaxValue = new DateTime(DateTime.MaxValue.Year, DateTime.MaxValue.Month, DateTime.MaxValue.Day, DateTime.MaxValue.Hour, DateTime.MaxValue.Minute, DateTime.MaxValue.Second, DateTimeKind.Utc);

    private static DateTime _localMinDate;
    private static DateTime _localMaxDate;

    /// <summary>
    /// Static constructor to initialize local min and max date.
    /// </summary>
    static DateTimeHelper()
    {
      // Lower bound 1900-01-01 local; anything at or before it (in UTC) clips to the UTC minimum.
      _localMinDate = new DateTime(1900, 1, 1, 0, 0, 0);
      _localMinDate = DateTime.SpecifyKind(_localMinDate, DateTimeKind.Local);

      _localMaxDate = new DateTime(9999, 12, 31, 23, 59, 59);
      _localMaxDate = DateTime.SpecifyKind(_localMaxDate, DateTimeKind.Local);
    }

    /// <summary>
    /// Convert a DateTime type to UTC super safely. Will clip out overflows and underflows gracefully.
    /// </summary>
    /// <param name="dtInput">Input DateTime to be converted to UTC type</param>
    /// <returns>Returns a DateTime in a converted type to type UTC.</returns>
    public static DateTime ToUtc(this DateTime dtInput)
    {
      // Unspecified is treated as local, so ToUniversalTime shifts it by the machine offset.
      if (dtInput.Kind == DateTimeKind.Unspecified)
      {
        dtInput = DateTime.SpecifyKind(dtInput, DateTimeKind.Local);
      }

      dtInput = dtInput.ToUniversalTime();

      // At a UTC+2 machine, 1900-01-01 00:00 local is 1899-12-31 22:00 UTC; inputs at or below
      // that become the minimum.
      if (dtInput.ToUniversalTime() <= _localMinDate.ToUniversalTime())
      {
        dtInput = _utcMinValue;
      }

      // Checked after the lower bound, so the upper clip wins if both matched.
      if (dtInput.ToUniversalTime() >= _localMaxDate.ToUniversalTime())
      {
        dtInput = _utcMaxValue;
      }

      return dtInput;
    }

    /// <summary>
    /// Helper method to turn a date time into an XML string. 
    /// </summary>
    /// <param name="dt">date time to convert</param>
    /// <returns>XML formatted string that deserializes as a date time with the mode of UTC.</returns>
    public static string ToUtcString(this DateTime dt)
    {
      return XmlConvert.ToString(dt, XmlDateTimeSerializationMode.Utc);
    }


    /// <summary>
    /// Turns a timespan into an XML formatted duration string. 
    /// </summary>
    public static string ToDurationTime(TimeSpan duration)
    {
      return XmlConvert.ToString(duration);
    }

    /// <summary>
    /// Determines if a XML formatted string is a valid DateTime where no parameters are returned for failures.
    /// </summary>
    /// <param name="strTime">
    /// The XML formatted string.
    /// A valid format is: {YYYY-MM-DDThh:mm:ss}{nnnn}[{Z or (+/- offset)}]
    /// Additional valid entries include {-}YYYYMMDD
    /// </param>
    /// <returns>Boolean true or false as indication of success.</returns>
    public static bool IsValid(string strTime)
    {
      string parameter;
      return IsValid(strTime, out parameter);
    }

    /// <summary>
    /// Determines if a XML formatted string is a valid DateTime.
    /// </summary>
    /// <param name="strTime">
    /// The XML formatted string.
    /// A valid format is: {YYYY-MM-DDThh:mm:ss}{nnnn}[{Z or (+/- offset)}]
    /// Additional valid entries include {-}YYYYMMDD
    /// </param>
    /// <param name="reason">If the passed in time string was invalid, this will yield the reason.</param>
    /// <returns>Boolean true or false as indication of success.</returns>
    public static bool IsValid(string strTime, out string reason)
    {
      reason = string.Empty;
      if (string.IsNullOrEmpty(strTime))
      {
        reason = "strTime must not be an empty string";
        return false;
      }

      // Time must match:  http://www.w3.org/TR/XMLschema-2/#dateTime 
      DateTime dateTime;

      // RoundtripKind keeps a "Z" or offset as Utc/Local Kind instead of treating the value as
      // unspecified.
      if (!DateTime.TryParse(strTime, null, DateTimeStyles.RoundtripKind, out dateTime))
      {
        reason = "strTime could not be parsed";
        return false;
      }

      // Only future times pass; a time in the past fails even when it parses.
      if (dateTime.ToUniversalTime() < DateTime.UtcNow)
      {
        // The time has passed
        reason = "The parsed UTC time :" + dateTime.ToUniversalTime().ToString() + " is less than the current UTC time: " + DateTime.UtcNow.ToString();
        return false;
      }

      return true;
    }
    /// <summary>
    /// Durations are represented with a leading P
    /// </summary>
    public static bool IsDuration(this string strTime)
    {
      if (string.IsNullOrEmpty(strTime))
      {
        return false;
      }
      // Case-sensitive and only checks the first character; a leading "-P" negative duration
      // returns false.
      return strTime.StartsWith("P");
    }
    /// <summary>
    /// Converts a given time string into a valid date and time.
    /// </summary>
    /// <param name="strTime">
    /// The XML formatted string.
    /// A valid format is: {YYYY-MM-DDThh:mm:ss}{nnnn}[{Z or (+/- offset)}]
    /// A valid format is:[-]P[#Y][#M][#D][T][#H][#M][#S] or[-]P#W where # represents a value greater than 0
    /// Additional valid entries include {-}YYYYMMDD
    /// </param>
    /// <returns>Returns a date time of the given string.</returns>
    public static DateTime ConvertStringToDateTime(this string strTime)
    {
      // Null throws here; a leading "-P" negative duration is not caught by this check and goes to
      // the date path.
      if (strTime.StartsWith("P"))
      {
        //handle as duration
        DateTime curTime = DateTime.Now;
        // Durations are relative to now: "PT1H" gives the current time plus one hour, returned in
        // UTC.
        curTime = curTime.Add(XmlConvert.ToTimeSpan(strTime));
        return curTime.ToUniversalTime();
      }

      return XmlConvert.ToDateTime(strTime, XmlDateTimeSerializationMode.Utc);
    }

    public static String BuildDataBaseString(DateTime dt)
    {
      IFormatProvider format = new CultureInfo("en-US", true);
      // Uses the first en-US 'G' pattern, e.g. "1/31/2020 2:05:07 PM", regardless of machine
      // culture.
      return dt.GetDateTimeFormats('G', format)[0];
    }
  }
}
