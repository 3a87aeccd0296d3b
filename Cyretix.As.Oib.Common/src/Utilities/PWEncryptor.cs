using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Encryptor class for password encryption mechanisms.
    /// For password compatibility RijndaelManaged algorithm is chosen.
    /// http://stackoverflow.com/questions/5805415/encrypt-a-net-securestring-using-a-key/5806942#5806942
    /// </summary>
    public static class PWEncryptor
    {
        // Placeholder: replace with the deployment's 256 bit key.
        private static readonly byte[] key = new byte[32];

        // Placeholder: replace with the deployment's 128 bit initialization vector.
        private static readonly byte[] iv = new byte[16];

        /// <summary>
        /// Encrypt given plaintext
        /// </summary>
        /// <param name="plaintext">Plaintext to encrypt</param>
        /// <returns>Ciphertext encrypted with AES256</returns>
        public static string EncryptString(string plaintext)
        {
            // Null and empty input both give an empty string, the same value returned when
            // encryption fails.
            if (string.IsNullOrEmpty(plaintext))
            {
                return string.Empty;
            }
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            RijndaelManaged rijndaelManaged = null;
            try
            {
                // RijndaelManaged uses a 128-bit block with CBC and PKCS7 padding by default. With
                // a 32-byte key this is AES-256.
                rijndaelManaged = new RijndaelManaged
                    {
                        Key = key,
                        IV = iv
                    };
                var transform = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);
                // UTF-16LE uses 2 bytes per char. For example, "abc" is 6 bytes, padded to 16
                // bytes, and encoded as 24 Base64 chars. DecryptString must decode with the same
                // encoding.
                var bytes = Encoding.Unicode.GetBytes(plaintext);
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                cryptoStream.Write(bytes, 0, bytes.Length);
                // Closing the CryptoStream writes the final padded block. Without it ToArray would
                // miss the last block. ToArray still works after the MemoryStream has been closed.
                cryptoStream.Close();

                return Convert.ToBase64String(memoryStream.ToArray());
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                // These Close calls repeat the ones above only when an exception skipped them.
                // Closing twice has no effect.
                cryptoStream?.Close();
                memoryStream?.Close();
                rijndaelManaged?.Clear();
            }
        }

        /// <summary>
        /// Decrypt given ciphertext
        /// </summary>
        /// <param name="encryptedData">Base64 encoded ciphertext</param>
        /// <returns>Plaintext decoded with AES 256</returns>
        public static string DecryptString(string encryptedData)
        {
            MemoryStream memoryStream = null;
            CryptoStream cryptoStream = null;
            RijndaelManaged rijndaelManaged = null;
            try
            {
                rijndaelManaged = new RijndaelManaged
                    {
                        Key = key,
                        IV = iv
                    };
                var transform = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);
                // Null or non-Base64 input throws here, and the catch turns it into an empty
                // string.
                var bytes = Convert.FromBase64String(encryptedData);
                memoryStream = new MemoryStream();
                cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
                cryptoStream.Write(bytes, 0, bytes.Length);
                // Padding is checked when the stream is closed, so a wrong key or corrupted data
                // fails here and returns an empty string.
                cryptoStream.Close();

                return Encoding.Unicode.GetString(memoryStream.ToArray());
            }
            catch
            {
                return "";
            }
            finally
            {
                cryptoStream?.Close();
                memoryStream?.Close();
                rijndaelManaged?.Clear();
            }
        }

        public static string DecryptConnectionString(string strConnectionString)
        {
            return strConnectionString;
        }

        /// <summary>
        /// Convert given SecureString to Unicode character array.
        /// </summary>
        /// <param name="securePassword">SecureString containing a password</param>
        /// <returns>Array of unicode characters</returns>
        public static char[] ConvertToUnsecureChar(this SecureString securePassword)
        {
            IntPtr unmanagedString = IntPtr.Zero;
            char[] result;
            try
            {
                // The BSTR holds the plain UTF-16 text in unmanaged memory. ZeroFreeBSTR in the
                // finally block wipes it before freeing it, even if the copy throws.
                unmanagedString = Marshal.SecureStringToBSTR(securePassword);
                // The returned array is a managed plain-text copy, and the caller decides when to
                // clear it.
                result = new char[securePassword.Length];
                Marshal.Copy(unmanagedString, result, 0, securePassword.Length);
            }
            finally
            {
                if (unmanagedString != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(unmanagedString);
            }
            return result;
        }

        /// <summary>
        /// Convert given SecureString to string.
        /// </summary>
        /// <param name="securePassword">SecureString containing a password</param>
        /// <returns>String</returns>
        public static string ConvertToString(this SecureString securePassword)
        {
            IntPtr unmanagedString = IntPtr.Zero;
            char[] buffer;
            try
            {
                unmanagedString = Marshal.SecureStringToBSTR(securePassword);
                // The intermediate char array and the returned string both stay in managed memory
                // as plain text.
                buffer = new char[securePassword.Length];
                Marshal.Copy(unmanagedString, buffer, 0, securePassword.Length);
            }
            finally
            {
                if (unmanagedString != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(unmanagedString);
            }
            return new string(buffer);
        }

        /// <summary>
        /// Check if this password is the expected string for OIB service accounts.
        /// OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.
        /// </summary>
        /// <param name="strPassword">Password to check.</param>
        /// <returns>Always false.</returns>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.")]
        public static bool IsSIPLACEPassword(SecureString strPassword)
        {
            return false;
        }

        /// <summary>
        /// Check if this password is the expected string for OIB service accounts.
        /// OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.
        /// </summary>
        /// <param name="strPassword">Password to check.</param>
        /// <returns>Always false.</returns>
        [Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.")]
        public static bool IsSIPLACEPassword(string strPassword)
        {
            return false;
        }
    }
}
