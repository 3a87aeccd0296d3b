using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Cyretix.As.Oib.UserManagement.Proxy.UI
{
    /// <summary>
    /// Extension methods for <see cref="SecureString"/>
    /// </summary>
    public static class SecureStringHelper
    {
        /// <summary>
        /// Null gives null. The source string stays in managed memory after copying.
        /// </summary>
        public static SecureString ConvertToSecureString(this string unsecureString)
        {
            if (unsecureString == null)
            { return null; }

            var securePassword = new SecureString();

            foreach (char t in unsecureString)
            {
                securePassword.AppendChar(t);
            }
            return securePassword;
        }

        /// <summary>
        /// The caller owns the returned array and can clear it after use. The BSTR is zeroed and
        /// freed even if the copy throws.
        /// </summary>
        public static char[] ConvertToUnsecureChar(this SecureString securePassword)
        {
            if (securePassword == null)
            { return null; }
            IntPtr unmanagedString = IntPtr.Zero;
            char[] sPassword;
            try
            {
                unmanagedString = Marshal.SecureStringToBSTR(securePassword);
                sPassword = new char[securePassword.Length];
                Marshal.Copy(unmanagedString, sPassword, 0, securePassword.Length);
            }
            finally
            {
                if (unmanagedString != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(unmanagedString);
                }
            }

            return sPassword;
        }

        /// <summary>
        /// The result is an ordinary immutable string, so this copy cannot be wiped after use.
        /// </summary>
        public static string ConvertToUnsecureString(this SecureString securePassword)
        {
            if (securePassword == null)
            { return null; }

            IntPtr unmanagedString = IntPtr.Zero;
            char[] sPassword;
            try
            {
                // saves lots of memory since it copies character by character if we used Marshal.PtrToStringUni
                unmanagedString = Marshal.SecureStringToBSTR(securePassword);
                sPassword = new char[securePassword.Length];
                Marshal.Copy(unmanagedString, sPassword, 0, securePassword.Length);
            }
            finally
            {
                if (unmanagedString != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(unmanagedString);
                }
            }

            return new string(sPassword);
        }

        /// <summary>
        /// Compares two securestrings.
        /// </summary>
        /// <param name="ss1">The ss1.</param>
        /// <param name="ss2">The ss2.</param>
        /// <returns>
        /// <c>True</c> if both strings are the same, otherwise <c>False</c>.
        /// </returns>
        /// <remarks>
        /// The check is done by converting the securestring to bstr 
        /// then comparing the length of both (used because the securestring length is the same for the 
        /// same text if it was copied or typed more than once) and the, comparing each unicode character of both
        /// strings.
        /// </remarks>
        public static bool IsEqualTo(this SecureString ss1, SecureString ss2)
        {
            // A null argument makes SecureStringToBSTR throw rather than return false.
            IntPtr bstr1 = IntPtr.Zero;
            IntPtr bstr2 = IntPtr.Zero;
            try
            {
                bstr1 = Marshal.SecureStringToBSTR(ss1);
                bstr2 = Marshal.SecureStringToBSTR(ss2);
                // The four bytes before a BSTR hold its length in bytes, not characters, so "abc"
                // gives 6 and the loop below walks every byte of both strings.
                int length1 = Marshal.ReadInt32(bstr1, -4);
                int length2 = Marshal.ReadInt32(bstr2, -4);
                if (length1 == length2)
                {
                    // "ab" and "ac" both have length 4 and first differ at byte 2.
                    for (int x = 0; x < length1; ++x)
                    {
                        byte b1 = Marshal.ReadByte(bstr1, x);
                        byte b2 = Marshal.ReadByte(bstr2, x);
                        if (b1 != b2)
                            return false;
                    }
                }
                else return false;
                // Reached only when the lengths match and no byte differs, so two empty strings
                // count as equal.
                return true;
            }
            finally
            {
                // Runs even if the second conversion throws, so the first BSTR is still zeroed and
                // freed.
                if (bstr2 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(bstr2);
                }
                if (bstr1 != IntPtr.Zero)
                {
                    Marshal.ZeroFreeBSTR(bstr1);
                }
            }
        }
    }
}
