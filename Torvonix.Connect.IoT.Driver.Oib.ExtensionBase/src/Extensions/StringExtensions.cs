using System;
using System.Globalization;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Class that extends string functionalities
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Method to compare the strings
        /// ignoring case
        /// </summary>
        /// <param name="str">string to be compared against parameter string</param>
        /// <param name="compare">string to be compared</param>
        public static bool IsEqualTo(this string str, string compare)
        {
            if (str == null && compare == null) return true;
            if (compare == null || str == null) return false;

            // The comparison uses invariant culture, ignoring case, and two nulls count as equal.
            return string.Compare(str, compare, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Method to see if a string is contained in another string
        /// ignoring case
        /// </summary>
        /// <param name="str">string where to search</param>
        /// <param name="search">string to search</param>
        public static bool ContainsText(this string str, string search)
        {
            // A null search text returns false, but a null str still throws.
            if (search == null) return false;

            return str.IndexOf(search, 0, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Converts a string to a decimal value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static decimal ToDecimal(this string str, decimal Default = 0)
        {
            // Commas become dots, so "1,5" parses as 1.5 while "1,234.5" fails and falls back to
            // Default. A null str throws.
            if (!Decimal.TryParse(str.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
                result = Default;
            return result;
        }

        /// <summary>
        /// Converts a string to a float value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static float ToFloat(this string str, float Default = 0)
        {
            // A value outside float's range casts to infinity.
            return (float)str.ToDouble(Convert.ToDouble(Default));
        }

        /// <summary>
        /// Converts a string to a double value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static double ToDouble(this string str, double Default = 0)
        {
            if (!Double.TryParse(str.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
                result = Default;
            return result;
        }

        /// <summary>
        /// Converts a string to a int value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static int ToInt(this string str, int Default = 0)
        {
            // The parse uses the current culture with integer style, so "1.0" and "1,000" fail and
            // give the default.
            if (!int.TryParse(str, out var result))
                result = Default;
            return result;
        }

        /// <summary>
        /// Converts a string to a long value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static long ToLong(this string str, long Default = 0)
        {
            if (!long.TryParse(str, out var result))
                result = Default;
            return result;
        }

        /// <summary>
        /// Returns if a string is a <see cref="int"/> value or not
        /// </summary>
        /// <param name="str">string to parse</param>
        public static bool IsInt(this string str)
        {
            return int.TryParse(str, out var result);
        }

        /// <summary>
        /// Returns if a string is a <see cref="long"/> value or not
        /// </summary>
        /// <param name="str">string to parse</param>
        public static bool IsLong(this string str)
        {
            return long.TryParse(str, out var result);
        }

        /// <summary>
        /// Returns if a string is a <see cref="decimal"/> value or not
        /// </summary>
        /// <param name="str">string to parse</param>
        public static bool IsDecimal(this string str)
        {
            return decimal.TryParse(str, out var result);
        }

        /// <summary>
        /// Returns if a string is a <see cref="float"/> value or not
        /// </summary>
        /// <param name="str">string to parse</param>
        public static bool IsFloat(this string str)
        {
            return float.TryParse(str, out var result);
        }

        /// <summary>
        /// Returns if a string is a <see cref="double"/> value or not
        /// </summary>
        /// <param name="str">string to parse</param>
        public static bool IsDouble(this string str)
        {
            return Double.TryParse(str, out var result);
        }

        /// <summary>
        /// Converts a string to a boolean value respecting various formats
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <param name="Default">default result in the case of convertion has failed</param>
        public static bool ToBoolean(this string str, bool Default = false)
        {
            // "True" and "false" in any case are handled by TryParse. Everything else goes to the
            // short forms below.
            if (!Boolean.TryParse(str, out var result))
            {
                // A null str throws here, because TryParse fails on null and Trim is then called
                // on it.
                str = str.Trim().ToLower();
                if (str == "1" || str == "y" || str == "yes" || str == "true" || str == "t") return true;
                else if (str == "0" || str == "n" || str == "no" || str == "false" || str == "f") return false;
                return Default;
            }
            return result;
        }

        /// <summary>
        /// Method that returns every contents on the left of delimiter string
        /// </summary>
        /// <param name="str">String to extract substring</param>
        /// <param name="delimiter">Token to stop extraction</param>
        public static string Left(this string str, string delimiter)
        {
            if (str == null) return "";
            // A null delimiter throws here, before the emptiness check.
            int d = str.IndexOf(delimiter, StringComparison.OrdinalIgnoreCase); // find the delimiter index
            // An empty delimiter, or one that is not found, returns the whole string. For example,
            // "A/B/C".Left("/") gives "A".
            if (d < 0 || string.IsNullOrEmpty(delimiter)) // if delimiter not found or left empty
                return str; // return the string as is
            return str.Substring(0, d); // return the desired substring
        }

        /// <summary>
        /// Method that returns every contents on the left of last delimiter string
        /// </summary>
        /// <param name="str">String to extract substring</param>
        /// <param name="delimiter">Token to stop extraction</param>
        public static string LastLeft(this string str, string delimiter)
        {
            if (str == null) return "";
            // The search runs from the end, so "A/B/C".LastLeft("/") gives "A/B".
            int d = str.LastIndexOf(delimiter, StringComparison.OrdinalIgnoreCase);
            if (d < 0 || string.IsNullOrEmpty(delimiter))
                return str;
            return str.Substring(0, d);
        }

        /// <summary>
        /// Method that returns every contents on the right of delimiter string
        /// </summary>
        /// <param name="str">String to extract substring</param>
        /// <param name="delimiter">Token to start extraction</param>
        public static string Right(this string str, string delimiter)
        {
            if (str == null) return "";
            int d = str.IndexOf(delimiter, StringComparison.OrdinalIgnoreCase); // find the delimiter index
            if (d < 0 || string.IsNullOrEmpty(delimiter)) // if delimiter not found or left empty
                return str; // return the string as is
            d += delimiter.Length; // compute the start of the desired substring
            // For example, "A/B/C".Right("/") gives "B/C".
            return str.Substring(d, str.Length - d); // return the desired substring
        }

        /// <summary>
        /// Method that returns every contents on the right of last delimiter string
        /// </summary>
        /// <param name="str">String to extract substring</param>
        /// <param name="delimiter">Token to start extraction</param>
        public static string LastRight(this string str, string delimiter)
        {
            if (str == null) return "";
            int d = str.LastIndexOf(delimiter, StringComparison.OrdinalIgnoreCase);
            if (d < 0 || string.IsNullOrEmpty(delimiter))
                return str;
            d += delimiter.Length;
            // For example, "A/B/C".LastRight("/") gives "C".
            return str.Substring(d, str.Length - d);
        }

        /// <summary>
        /// Method that returns every contents between two delimiters string
        /// </summary>
        /// <param name="str">String to extract substring</param>
        /// <param name="firstToken">Token to start extraction</param>
        /// <param name="secondToken">Token to end extraction</param>
        /// <param name="emptyIfStartNotFound">Return empty if substring is not found.
        /// Otherwise it returns the string from desired location to end
        /// </param>
        public static string Between(this string str, string firstToken, string secondToken, bool emptyIfStartNotFound = false)
        {
            if (str == null) return "";
            bool isFirstEmpty = true;
            int start = str.IndexOf(firstToken, StringComparison.OrdinalIgnoreCase); // find the start token index
            if (start < 0 || string.IsNullOrEmpty(firstToken))
            { // if the start token is not found 
                // isFirstEmpty becomes false only when a non-empty start token is missing. When
                // the token is found it stays true.
                isFirstEmpty = string.IsNullOrEmpty(firstToken);
                start = 0; // start the substring process from the beginning
            }
            else start += firstToken.Length; // compute the start position
            // With emptyIfStartNotFound set and the start token missing, the result is empty.
            if (!isFirstEmpty && emptyIfStartNotFound) return ""; // return an empty string if start token is not found
            int end = str.IndexOf(secondToken, start, StringComparison.OrdinalIgnoreCase); // find the end token index
            // When the start token is missing, the end token is ignored and the rest of the string
            // is returned. For example, "a[b]c".Between("[", "]") gives "b".
            if (!isFirstEmpty || end < 0 || string.IsNullOrEmpty(secondToken)) // if the start or end token is not found 
                end = str.Length; // end the substring process at the end
            return str.Substring(start, end - start); // return the desired substring
        }

        /// <summary>
        /// Method that extracts the station name having the line and station
        /// and removes the / or \ specially if there is a layer in between
        /// </summary>
        /// <param name="stationWithLine">Entire path with line and station name together</param>
        /// <param name="lineName">Current location line name</param>
        public static string ExtractStationName(this string stationWithLine, string lineName)
        {
            if (stationWithLine == null)
            {
                return "";
            }

            // The prefix match is ordinal and case-sensitive, and a null lineName throws.
            if (stationWithLine.StartsWith(lineName))
            {
                stationWithLine = stationWithLine.Remove(0, lineName.Length);

                // Any run of leading slashes or backslashes after the line name is removed. For
                // example, "L1\\\\S2" with line "L1" gives "S2".
                while (stationWithLine.StartsWith("\\") || stationWithLine.StartsWith("/"))
                {
                    stationWithLine = stationWithLine.Remove(0, 1);
                }   
            }

            return stationWithLine.Trim();
        }
    }
}
