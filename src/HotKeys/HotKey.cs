using System;
using System.Linq;
using System.Windows.Forms;

namespace Zentadex.HotKeys
{
  /// <summary>
  /// The keys offered as hotkeys and their entries in the key lists. The first entry is no
  /// hotkey, key 0.
  /// </summary>
  public static class HotKey
  {
    const string NoKey = "(none)";

    public static string[] GetMenuEntries()
    {
      return new[] { Keys.None }.Concat(Enumerable.Range(0, 16).Select(i => Keys.F1 + i)).Select(Key2String).ToArray();
    }

    public static string Key2String(Keys key)
    {
      return key == Keys.None ? NoKey : key.ToString();
    }

    public static Keys String2Key(string entry)
    {
      return entry == NoKey ? Keys.None : (Keys)Enum.Parse(typeof(Keys), entry);
    }
  }
}
