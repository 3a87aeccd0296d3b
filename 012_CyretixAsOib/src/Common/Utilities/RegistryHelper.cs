/*
 * Reads and writes OIB settings in the registry. Machine-wide values live under the SIPLACE OIB
 * Config key in HKLM, read-only general flags under the SIPLACE OIB key, and per-user flags under
 * HKCU. A 64-bit process reaches the HKLM keys through Wow6432Node. Store methods create a missing
 * key. Read methods return false with a default out value when the key, the value or the expected
 * type is missing. Every method except EnforceTcpSettings logs exceptions instead of throwing
 * them. Bools are written as DWORD 1 or 0, and any nonzero value reads as true.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Microsoft.Win32;

using System;

namespace Cyretix.As.Oib.Common.Utilities
{
   public static class RegistryHelper
   {
      #region OIB 6 and higher

      private const string SoftwareName64 = @"SOFTWARE\Wow6432Node\";

      private const string SoftwareName = @"SOFTWARE\";

      private const string NewKeyName = @"SIPLACE\SIPLACE OIB Config\";

      private const string UserKeyName = @"Software\SIPLACE\";

      private const string GeneralSettingsKeyName = @"SIPLACE\SIPLACE OIB\";

      private static string NewKeyNamePlatform
      {
         get
         {
            // IntPtr.Size 4 means a 32-bit process, whose SOFTWARE access the registry redirector
            // already maps to Wow6432Node on a 64-bit OS. The explicit prefix therefore makes a
            // 64-bit process use the same key as a 32-bit one. For example, a 64-bit process with
            // subKey "X" gets SOFTWARE\Wow6432Node\SIPLACE\SIPLACE OIB Config\X.
            return IntPtr.Size == 4 ? SoftwareName + NewKeyName : SoftwareName64 + NewKeyName;
         }
      }

      private static string GeneralKeyNamePlatform
      {
         get
         {
            return IntPtr.Size == 4 ? SoftwareName + GeneralSettingsKeyName : SoftwareName64 + GeneralSettingsKeyName;
         }
      }

      /// <summary>
      /// Sets MaxUserPort to 65534 and TcpTimedWaitDelay to 30 seconds. Opening HKLM for writing
      /// needs administrative rights, and any exception here reaches the caller. A missing key is
      /// left as is.
      /// </summary>
      public static void EnforceTcpSettings()
      {
         RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters", true);
         if (registryKey != null)
         {
            registryKey.SetValue("MaxUserPort", 65534, RegistryValueKind.DWord);
            registryKey.SetValue("TcpTimedWaitDelay", 30, RegistryValueKind.DWord);
         }
      }

      /// <summary>
      /// Opens the key writable or creates it, then writes a REG_SZ value. The result is false only
      /// when no key could be obtained or an exception was logged.
      /// </summary>
      public static bool StoreNewSetting(string subKey, string name, string value)
      {
         bool blResult = true;
         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
            if (registryKey != null)
            {
               registryKey.SetValue(name, value, RegistryValueKind.String);
            }
            else
            {
               blResult = false;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }
         return blResult;
      }

      public static bool StoreNewSetting(string subKey, string name, bool value)
      {
         bool blResult = true;
         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
            if (registryKey != null)
            {
               // Written as DWORD 1 or 0 so that GetNewSetting with an out bool reads it back.
               registryKey.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);
            }
            else
            {
               blResult = false;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }
         return blResult;
      }

      public static bool StoreNewSetting(string subKey, string name, int value)
      {
         bool blResult = true;
         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
            if (registryKey != null)
            {
               registryKey.SetValue(name, value, RegistryValueKind.DWord);
            }
            else
            {
               blResult = false;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }
         return blResult;
      }

      /// <summary>
      /// Succeeds only when the value exists and GetValue returns a string. A DWORD stored under
      /// the same name yields false with an empty value.
      /// </summary>
      public static bool GetNewSetting(string subKey, string name, out string value)
      {
         bool blResult = false;
         value = string.Empty;

         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, false);
            object regValue = registryKey?.GetValue(name);
            if (regValue is string)
            {
               value = regValue.ToString();
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }

         return blResult;
      }

      public static bool GetUserSettingBool(string subKey, string name, out bool value)
      {
         bool blResult = false;
         value = false;

         try
         {
            string key = UserKeyName + subKey;
            // The key is opened writable even though it is only read here. Any nonzero DWORD gives
            // true, so 2 reads as true.
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key, true);
            object regValue = registryKey?.GetValue(name);
            if (regValue is int)
            {
               var intValue = (int)regValue;
               value = (intValue != 0);
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("GetUserSetting: Can not get registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }

         return blResult;
      }

      public static bool StoreUserSettingBool(string subKey, string name, bool value)
      {
         bool blResult = true;
         try
         {
            string key = UserKeyName + subKey;
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key, true) ?? Registry.CurrentUser.CreateSubKey(key);
            if (registryKey != null)
            {
               registryKey.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);
            }
            else
            {
               blResult = false;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("StoreUserSettingBool: Can not store registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }
         return blResult;
      }

      /// <summary>
      /// Reads the machine-wide counterpart of the bool written by StoreNewSetting; a missing key
      /// or a non-DWORD value returns false.
      /// </summary>
      public static bool GetNewSetting(string subKey, string name, out bool value)
      {
         bool blResult = false;
         value = false;

         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, false);
            object regValue = registryKey?.GetValue(name);
            if (regValue is int)
            {
               var intValue = (int)regValue;
               value = (intValue != 0);
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }

         return blResult;
      }

      public static bool GetNewSetting(string subKey, string name, out int value)
      {
         bool blResult = false;
         // -1 is also a valid stored value, so callers must check the return value rather than
         // compare against -1. A REG_QWORD comes back as long, fails the int test and returns
         // false.
         value = -1;

         try
         {
            string key = NewKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, false);
            object regValue = registryKey?.GetValue(name);
            if (regValue is int)
            {
               var intValue = (int)regValue;
               value = intValue;
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }

         return blResult;
      }

      public static bool GetGeneralSetting(string subKey, string name, out bool value)
      {
         bool blResult = false;
         value = false;

         try
         {
            // Reads from the general settings key, which this class never writes.
            string key = GeneralKeyNamePlatform + subKey;
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, false);
            object regValue = registryKey?.GetValue(name);
            if (regValue is int)
            {
               var intValue = (int)regValue;
               value = (intValue != 0);
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("GetGeneralSetting: Can not get registry value", Logger.LogLevel.Error, ex);
            blResult = false;
         }

         return blResult;
      }

      /// <summary>
      /// Returns true even when the key or the value is missing, because the null-conditional call
      /// skips a null key and DeleteValue with false ignores an absent value. The result is false
      /// only after a logged exception. The key is disposed by the using block.
      /// </summary>
      public static bool DeleteValue(string subKey, string valueName)
      {
         bool blResult = false;
         try
         {
            string key = NewKeyNamePlatform + subKey;
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, true))
            {
               registryKey?.DeleteValue(valueName, false);
               blResult = true;
            }
         }
         catch (Exception ex)
         {
            Logger.DoLog("DeleteValue: Unable to delete the registry value - SubKey: '{0}', Value: '{1}'",
                         Logger.LogLevel.Error, ex,
                         subKey ?? "<NULL>", valueName ?? "<NULL>");
         }
         return blResult;
      }
      #endregion
   }
}
