using System;
using System.IO;

namespace Zentadex
{
  /// <summary>
  /// Appends lines with a timestamp to the program's log file, from any thread.
  /// </summary>
  public static class Logger
  {
    static readonly string logFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zentadex", "Busylight.log");

    public static void WriteLine(string line)
    {
      lock (logFile)
      {
        Directory.CreateDirectory(Path.GetDirectoryName(logFile));
        File.AppendAllText(logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line + Environment.NewLine);
      }
    }
  }
}
