/*
 * Checks whether a string looks like an e-mail address, returning false for null or empty input. A
 * string with any non-ASCII character gets a looser pattern. Plain ASCII must match a stricter
 * pattern and contain no run of two or more dots. Any exception is swallowed and isValid is
 * returned as it stands.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;

    public class RegexValidator
    {
        public static bool IsEmailValid(string email)
        {
            var isValid = false;
            try
            {
                if (String.IsNullOrEmpty(email))
                    return isValid;

                // ANOTHER - look for Unicode encoded strings 
                if (!IsASCII(email))
                {
                    // Requires 1 to 64 characters not ending in a dot, then "@" and 1 to 255
                    // characters; "." here does not match a newline.
                    var anotherUnicodeMatch = new Regex(@"^.{1,64}(?<![.])@.{1,255}$").Match(email);
                    if (anotherUnicodeMatch != Match.Empty)
                    {
                        isValid = true;
                    }

                    // Converts the domain after "@" to its ASCII form through DomainMapper. If
                    // IdnMapping rejects it, the exception reaches the empty catch and isValid is
                    // returned as already set.
                    email = Regex.Replace(email, @"(@)(.+)$", DomainMapper);
                    return isValid;
                }

                // REGULAR - look for regular email addresses
                var regularMatch = new Regex(@"^((?>[a-zA-Z$!0-9][\w+ !#$%&’'*+\/\\=?^_`{|}~.-]{0,61}[^@])?|(?>""[\w\W]{0,61}"")?)?(?<![.])@[\w]{1}[\w-.]{1,254}$").Match(email);
                // Rejects ".." anywhere, in the local part or the domain.
                var doubleDotMatch = new Regex(@"[.]{2,}").Match(email);
                if (regularMatch != Match.Empty && doubleDotMatch == Match.Empty)
                {
                    isValid = true;
                }
            }
            catch
            {
            }
            return isValid;
        }

        private static string DomainMapper(Match match)
        {
            var idn = new IdnMapping();
            var domainName = match.Groups[2].Value;
            domainName = idn.GetAscii(domainName);
            return match.Groups[1].Value + domainName;
        }
        private static bool IsASCII(string str)
        {
            // UTF-8 uses one byte per character only for code points below 128, so equal lengths
            // mean every character is ASCII.
            return new UTF8Encoding().GetBytes(str).Length == str.Length;
        }
    }
}
