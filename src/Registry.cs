using System;
using Microsoft.Win32;

namespace Zentadex
{
  /// <summary>
  /// The program's settings store: DWORD and string values under one key of the current user, a
  /// two-part name in a subkey of it. A missing value reads as the default. The out flag is true
  /// where the value can't be had as its kind (the registry throws, or another kind is stored
  /// there); the default is returned then.
  /// </summary>
  public static class Registry
  {
    const string ProgramKey = @"Software\Zentadex\Busylight";

    public static int GetDwordValue(string name, int defaultValue)
    {
      return GetValue(null, name, defaultValue, out bool error);
    }

    public static int GetDwordValue(string name, out bool error)
    {
      return GetValue(null, name, 0, out error);
    }

    public static int GetDwordValue(string name, int defaultValue, out bool error)
    {
      return GetValue(null, name, defaultValue, out error);
    }

    public static int GetDwordValue(string subkey, string name, int defaultValue, out bool error)
    {
      return GetValue(subkey, name, defaultValue, out error);
    }

    public static string GetStringValue(string name, string defaultValue, out bool error)
    {
      return GetValue(null, name, defaultValue, out error);
    }

    public static void SetDwordValue(string name, int value)
    {
      SetValue(null, name, value, RegistryValueKind.DWord);
    }

    public static void SetDwordValue(string subkey, string name, int value)
    {
      SetValue(subkey, name, value, RegistryValueKind.DWord);
    }

    public static void SetStringValue(string name, string value)
    {
      SetValue(null, name, value, RegistryValueKind.String);
    }

    static T GetValue<T>(string subkey, string name, T defaultValue, out bool error)
    {
      error = false;
      try
      {
        using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyName(subkey)))
        {
          object value = key?.GetValue(name);
          if (value == null)
            return defaultValue;
          if (value is T)
            return (T)value;
        }
        Logger.WriteLine("Registry: " + name + " is not stored as " + typeof(T).Name);
      }
      catch (Exception ex)
      {
        Logger.WriteLine("Registry: reading " + name + " failed: " + ex.Message);
      }
      error = true;
      return defaultValue;
    }

    static void SetValue(string subkey, string name, object value, RegistryValueKind kind)
    {
      using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyName(subkey)))
      {
        key.SetValue(name, value, kind);
      }
    }

    static string KeyName(string subkey)
    {
      return subkey == null ? ProgramKey : ProgramKey + @"\" + subkey;
    }
  }
}
