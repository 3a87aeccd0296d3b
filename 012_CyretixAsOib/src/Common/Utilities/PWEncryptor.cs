/*
 * Encrypts and decrypts strings with Rijndael using a key and IV set inline in each method. Text
 * is handled as UTF-16 bytes and ciphertext as Base64. Both crypto methods return an empty string
 * on any failure, so a caller cannot tell a failure from an empty result. The class also provides
 * SecureString extension methods that copy the secret through an unmanaged BSTR into managed
 * memory, and obsolete password checks that always return false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Cyretix.As.Oib.Common.Utilities
{
   public static class PWEncryptor
   {
      /// <summary>
      /// Example: "abc" becomes 6 UTF-16 bytes, which RijndaelManaged's default 128-bit block and
      /// PKCS7 padding turn into one 16-byte block. Its Base64 form is 24 characters.
      /// </summary>
      public static string EncryptString(string plaintext)
      {
         MemoryStream memoryStream = null;
         CryptoStream cryptoStream = null;
         RijndaelManaged manaager = null;

         try
         {
            manaager = new RijndaelManaged()
            {
               Key = new byte[32] /* KEY_PLACEHOLDER */,
               IV = new byte[16] /* IV_PLACEHOLDER */
            };

            ICryptoTransform encryptor = manaager.CreateEncryptor(manaager.Key, manaager.IV);
            byte[] buffer = Encoding.Unicode.GetBytes(plaintext);

            memoryStream = new MemoryStream();

            cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(buffer, 0, buffer.Length);

            // Closing flushes the final padded block into the memory stream; ToArray still works
            // on the closed stream. The second Close in finally does nothing harmful.
            cryptoStream.Close();

            return Convert.ToBase64String(memoryStream.ToArray());
         }
         catch
         {
            return "";
         }
         finally
         {
            if (cryptoStream != null)
            {
               cryptoStream.Close();
            }
            if (memoryStream != null)
            {
               memoryStream.Close();
            }

            // Clear releases the key material held by the algorithm object, whether the method
            // succeeded or failed.
            manaager?.Clear();
         }
      }

      /// <summary>
      /// Reverses EncryptString by decoding Base64, decrypting, then reading the bytes as UTF-16. A
      /// null input, invalid Base64 or bad padding all end in the catch block and return "".
      /// </summary>
      public static string DecryptString(string encryptedData)
      {
         MemoryStream memoryStream = null;
         CryptoStream cryptoStream = null;
         RijndaelManaged manaager = null;

         try
         {
            manaager = new RijndaelManaged()
            {
               Key = new byte[32] /* KEY_PLACEHOLDER */,
               IV = new byte[16] /* IV_PLACEHOLDER */
            };

            ICryptoTransform decryptor = manaager.CreateDecryptor(manaager.Key, manaager.IV);
            byte[] buffer = Convert.FromBase64String(encryptedData);

            memoryStream = new MemoryStream();

            cryptoStream = new CryptoStream(memoryStream,
               decryptor,
               CryptoStreamMode.Write);

            cryptoStream.Write(buffer, 0, buffer.Length);
            cryptoStream.Close();

            return Encoding.Unicode.GetString(memoryStream.ToArray());
         }
         catch
         {
            return "";
         }
         finally
         {
            if (cryptoStream != null)
            {
               cryptoStream.Close();
            }
            if (memoryStream != null)
            {
               memoryStream.Close();
            }

            manaager?.Clear();
         }
      }

      public static string DecryptConnectionString(string strConnectionString)
      {
         // Returns the input unchanged; no decryption is performed.
         return strConnectionString;
      }

      /// <summary>
      /// Copies Length characters from the BSTR into a new array. ZeroFreeBSTR in finally zeroes
      /// and frees the unmanaged copy even if the copy throws.
      /// </summary>
      public static char[] ConvertToUnsecureChar(this SecureString securePassword)
      {
         IntPtr ptr = IntPtr.Zero;
         char[] buffer;
         try
         {
            ptr = Marshal.SecureStringToBSTR(securePassword);

            buffer = new char[securePassword.Length];

            Marshal.Copy(ptr, buffer, 0, securePassword.Length);
         }
         finally
         {
            if (ptr != IntPtr.Zero)
            {
               Marshal.ZeroFreeBSTR(ptr);
            }
         }

         return buffer;
      }

      /// <summary>
      /// Uses the same BSTR copy as ConvertToUnsecureChar, then builds a managed string from the
      /// characters.
      /// </summary>
      public static string ConvertToString(this SecureString securePassword)
      {
         IntPtr ptr = IntPtr.Zero;
         char[] buffer;
         try
         {
            ptr = Marshal.SecureStringToBSTR(securePassword);

            buffer = new char[securePassword.Length];

            Marshal.Copy(ptr, buffer, 0, securePassword.Length);
         }
         finally
         {
            if (ptr != IntPtr.Zero)
            {
               Marshal.ZeroFreeBSTR(ptr);
            }
         }

         return new string(buffer);
      }

      /// <summary>
      /// OIB 6.0: This method returns always 'false' , method deprecated. 
      /// There is no 'OIB Service Account' and 'SIPLACEPassword' anymore.
      /// </summary>
      [System.Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.")]
      public static bool IsSIPLACEPassword(SecureString strPassword)
      {
         return false;
      }

      /// <summary>
      /// OIB 6.0: This method returns always 'false' , method deprecated. 
      /// There is no 'OIB Service Account' and 'SIPLACEPassword' anymore.
      /// </summary>
      [System.Obsolete("OIB 6.0 and higher: there is no 'OIB Service Account' and 'SIPLACEPassword' anymore.")]
      public static bool IsSIPLACEPassword(string strPassword)
      {
         return false;
      }
   }
}
