using System;
using Microsoft.Win32;

namespace Zentadex.TAPILib
{
  /// <summary>
  /// Tells whether the telephony driver is installed in a version that the program works with.
  /// </summary>
  public static class _3CXTapiChecker
  {
    const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
    static readonly Version minimumVersion = new Version(1, 0, 33);

    /// <summary>
    /// True when an installer recorded the driver among the machine's or the user's installed
    /// programs in version 1.0.33 or newer.
    /// </summary>
    public static bool IsTAPIInstalled()
    {
      foreach (RegistryKey hive in new[] { Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.CurrentUser })
      {
        using (RegistryKey programs = hive.OpenSubKey(UninstallKey))
        {
          foreach (string name in programs?.GetSubKeyNames() ?? new string[0])
          {
            using (RegistryKey program = programs.OpenSubKey(name))
            {
              if ((program.GetValue("DisplayName") as string ?? "").StartsWith("3CX Multiline TAPI")
                && Version.TryParse(program.GetValue("DisplayVersion") as string, out Version version)
                && version >= minimumVersion)
              {
                return true;
              }
            }
          }
        }
      }
      return false;
    }
  }
}
