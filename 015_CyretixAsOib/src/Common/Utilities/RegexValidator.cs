/*
 * Checks email address syntax with regular expressions. Addresses holding any non-ASCII character
 * get a loose length-based pattern. All-ASCII addresses get a stricter character-class pattern
 * plus a no-consecutive-dots rule. A marker attribute is also declared here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Cyretix.As.Oib.Common.Utilities
{
  public class RegexValidator
  {
    public static bool IsEmailValid(string email)
    {
      bool EmailIsValid = false;
      try // Regex is expensive due to compilation of lazy objects, so we have to use try-catch instead of if-else clauses
      {
        // Null or empty input is rejected before any pattern is built.
        if (string.IsNullOrEmpty(email))
          return EmailIsValid;

        if (!IsASCII(email))
        {
          Regex nonAsciiParsing = new Regex(@"^.{1,64}(?<![.])@.{1,255}$");
          if (nonAsciiParsing.Match(email) != Match.Empty)
            EmailIsValid = true;

          email = Regex.Replace(email, @"(@)(.+)$", DomainMapper);
          return EmailIsValid;
        }

        Regex asciiParsing = new Regex(@"^((?>[a-zA-Z$!0-9][\w+ !#$%&’'*+\/\\=?^_`{|}~.-]{0,61}[^@])?|(?>""[\w\W]{0,61}"")?)?(?<![.])@[\w]{1}[\w-.]{1,254}$", RegexOptions.None);
        Regex dotsChecker = new Regex(@"[.]{2,}");
        // Both checks must succeed, and a run of two or more dots anywhere in the address rejects
        // it.
        if ((asciiParsing.Match(email) != Match.Empty) && (dotsChecker.Match(email) == Match.Empty))
          EmailIsValid = true;
      }
      catch { }
      // An exception in any step above is swallowed, and the value set before it is returned.
      return EmailIsValid;
    }

    private static string DomainMapper(Match match)
    {
      // IdnMapping class with default property values.
      IdnMapping idn = new IdnMapping();
      // Group 1 is the captured @ and group 2 is the rest of the address after it, so only the
      // domain is converted to its ASCII form.
      string domainName = match.Groups[2].Value;
      domainName = idn.GetAscii(domainName);
      return match.Groups[1].Value + domainName;
    }
    private static bool IsASCII(string str)
    {
      Encoding encUTF8 = new UTF8Encoding();

      byte[] bytes = encUTF8.GetBytes(str);
      // UTF-8 encodes each ASCII character in one byte and every other character in two or more,
      // so equal counts mean an all-ASCII string. For example, ab gives 2 bytes but aé gives 3.
      return (bytes.Length == str.Length);
    }
  }

  /// <summary>
  /// Marker attribute with no members; only its presence on a member carries meaning.
  /// </summary>
  [AttributeUsageAttribute(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.Delegate)]
  [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Justification = "Not a flags enum")]
  public sealed class CanBeNullAttribute : Attribute
  {
  }
}
