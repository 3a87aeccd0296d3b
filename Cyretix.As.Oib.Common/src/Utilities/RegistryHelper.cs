/*
 * Reads and writes typed settings in the registry under three fixed roots: machine-wide settings
 * under a config key, machine-wide general settings, and per-user settings under HKCU. It also
 * tunes two TCP parameters and deletes values. Strings are stored as REG_SZ, bools as DWORD 0 or
 * 1, ints as DWORD and TimeSpans as QWORD ticks. Each getter checks for the exact boxed type, so a
 * value written with a different kind reads as not found. The Store, Get and Delete methods return
 * false on failure and log exceptions instead of throwing.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Microsoft.Win32;

namespace Cyretix.As.Oib.Common.Utilities
{
	public static class RegistryHelper
  {
    private const string SoftwareName64 = @"SOFTWARE\Wow6432Node\";
    private const string SoftwareName = @"SOFTWARE\";
    private const string NewKeyName = @"SIPLACE\SIPLACE OIB Config\";
    private const string UserKeyName = @"Software\SIPLACE\";
    private const string GeneralSettingsKeyName = @"SIPLACE\SIPLACE OIB\";

    /// <summary>
    /// IntPtr.Size is 4 in a 32-bit process, which uses SOFTWARE\ directly; on 64-bit Windows the
    /// registry redirector sends that path to Wow6432Node. A 64-bit process adds Wow6432Node
    /// itself, so both kinds of process read and write the same physical key.
    /// </summary>
    private static string NewKeyNamePlatform
    {
      get
      {
        if (IntPtr.Size == 4)
          return SoftwareName + NewKeyName;
        return SoftwareName64 + NewKeyName;
      }
    }

    private static string GeneralKeyNamePlatform
    {
      get
      {
        if (IntPtr.Size == 4)
          return SoftwareName + GeneralSettingsKeyName;
        return SoftwareName64 + GeneralSettingsKeyName;
      }
    }

    /// <summary>
    /// IMPORTANT: Admin rights are needed.
    /// </summary>
    public static void EnforceTcpSettings()
    {
      // OpenSubKey returns null when the key is absent, and then nothing is written. Unlike the
      // other methods here, any access exception reaches the caller. MaxUserPort sets the highest
      // dynamic port, and TcpTimedWaitDelay is the TIME_WAIT time in seconds.
      var subKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters", true);
      if (subKey != null)
      {
        subKey.SetValue("MaxUserPort", 65534, RegistryValueKind.DWord);
        subKey.SetValue("TcpTimedWaitDelay", 30, RegistryValueKind.DWord);
      }
    }

    #region NEW METHODS --- (string, bool, int, DateTime, TimeSpan)
    /// <summary>
    /// OpenSubKey returns null for an absent key, so the ?? falls back to CreateSubKey, which
    /// builds any missing parent keys along the path.
    /// </summary>
    public static bool StoreNewSetting(string subKey, string name, string value)
    {
      var res = true;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
        if (regKey != null)
          regKey.SetValue(name, value, RegistryValueKind.String);
        else
          res = false;
      }
      catch (Exception exc)
      {
        Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// The value is stored as ticks, which are units of 100 ns. For example, 1.5 seconds is stored
    /// as 15000000 and read back by the TimeSpan overload of GetNewSetting.
    /// </summary>
    public static bool StoreNewSetting(string subKey, string name, TimeSpan value)
    {
      var res = true;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
        if (regKey != null)
          regKey.SetValue(name, value.Ticks, RegistryValueKind.QWord);
        else
          res = false;
      }
      catch (Exception exc)
      {
        Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// True is written as 1 and false as 0. The readers treat any non-zero DWORD as true.
    /// </summary>
    public static bool StoreNewSetting(string subKey, string name, bool value)
    {
      var res = true;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
        if (regKey != null)
        {
          var val = value ? 1 : 0;
          regKey.SetValue(name, val, RegistryValueKind.DWord);
        }
        else
          res = false;
      }
      catch (Exception exc)
      {
        Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    public static bool StoreNewSetting(string subKey, string name, int value)
    {
      var res = true;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, true) ?? Registry.LocalMachine.CreateSubKey(key);
        if (regKey != null)
          regKey.SetValue(name, value, RegistryValueKind.DWord);
        else
          res = false;
      }
      catch (Exception exc)
      {
        Logger.DoLog("StoreNewSetting: Can not store registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// Returns false with an empty string if the key or value is missing or if the stored value is
    /// not a string, for example a DWORD.
    /// </summary>
    public static bool GetNewSetting(string subKey, string name, out string value)
    {
      bool res = false;
      value = string.Empty;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, false);
        var val = regKey?.GetValue(name);

        if (val is string)
        {
          value = val.ToString();
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }

      return res;
    }

    public static bool GetNewSetting(string subKey, string name, out TimeSpan? value)
    {
      var res = false;
      value = null;

      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, false);
        var val = regKey?.GetValue(name);
        // Only a QWORD, which boxes as long, is accepted; a DWORD boxes as int and reads as not
        // found.
        if (val is long)
        {
          var longVal = (long)val;
          value = new TimeSpan(longVal);
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// User setting under "Software\SIPLACE\" with bool value.
    /// </summary>
    /// <param name="subKey"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool GetUserSettingBool(string subKey, string name, out bool value)
    {
      var res = false;
      value = false;
      try
      {
        var key = UserKeyName + subKey;
        // The key is opened with write access even though this method only reads. If that is
        // denied, the exception is caught and the method reports false.
        var regKey = Registry.CurrentUser.OpenSubKey(key, true);
        var val = regKey?.GetValue(name);
        if (val is int)
        {
          var intVal = (int)val;
          value = intVal != 0;
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetUserSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// User setting under "Software\SIPLACE\" with bool value.
    /// </summary>
    /// <param name="subKey"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool StoreUserSettingBool(string subKey, string name, bool value)
    {
      var res = true;
      try
      {
        var key = UserKeyName + subKey;
        // Same open-or-create pattern as the machine-wide writers, but under HKEY_CURRENT_USER, so
        // standard user rights are enough.
        var regKey = Registry.CurrentUser.OpenSubKey(key, true) ?? Registry.CurrentUser.CreateSubKey(key);
        if (regKey != null)
        {
          var val = value ? 1 : 0;
          regKey.SetValue(name, val, RegistryValueKind.DWord);
        }
        else
          res = false;
      }
      catch (Exception exc)
      {
        Logger.DoLog("StoreUserSettingBool: Can not store registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    public static bool GetNewSetting(string subKey, string name, out bool value)
    {
      bool res = false;
      value = false;
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, false);
        // A missing key gives null through the ?. operator, so a missing key and a missing value
        // both return false without logging.
        var val = regKey?.GetValue(name);
        if (val is int)
        {
          int intVal = (int)val;
          value = intVal != 0;
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }

      return res;
    }

    public static bool GetNewSetting(string subKey, string name, out int value)
    {
      bool res = false;
      value = -1; // Unexpected value
      try
      {
        var key = NewKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, false);
        var val = regKey?.GetValue(name);
        // Only a DWORD counts as found; a number stored as a string or a QWORD gives false and -1.
        if (val is int)
        {
          var intVal = (int)val;
          value = intVal;
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetNewSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }
      return res;
    }

    /// <summary>
    /// General setting but under "SIPLACE\SIPLACE OIB\" with bool value.
    /// </summary>
    /// <param name="subKey"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool GetGeneralSetting(string subKey, string name, out bool value)
    {
      bool res = false;
      value = false;
      try
      {
        // Uses the general-settings root, not the config root used by GetNewSetting, and opens it
        // read-only.
        var key = GeneralKeyNamePlatform + subKey;
        var regKey = Registry.LocalMachine.OpenSubKey(key, false);
        var val = regKey?.GetValue(name);
        if (val is int)
        {
          int intVal = (int)val;
          value = intVal != 0;
          res = true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog("GetGeneralSetting: Can not get registry value", Logger.LogLevel.Error, exc);
        res = false;
      }

      return res;
    }
    #endregion

    /// <summary>
    /// Passing false to DeleteValue makes a missing value no error, and ?. skips a missing key.
    /// Both cases return true, so false means only that an exception was caught.
    /// </summary>
    public static bool DeleteValue(string subKey, string valueName)
    {
      var res = false;
      try
      {
        var localSubKey = NewKeyNamePlatform + subKey;

        using (var key = Registry.LocalMachine.OpenSubKey(localSubKey, true))
        {
          key?.DeleteValue(valueName, false);
          res = true;
        }
      }
      catch (Exception exc)
      {
        // The key path and the value name fill the two format placeholders, and null names are
        // shown as <NULL>.
        Logger.DoLog("DeleteValue: Unable to delete the registry value - SubKey: '{0}', Value: '{1}'", Logger.LogLevel.Error,
          exc, subKey ?? "<NULL>", valueName ?? "<NULL>");
      }

      return res;
    }
  }
}
