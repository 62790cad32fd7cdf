// Stand-in: the command channel of the stand-ins for the TAPI library and the light's device
// library. It reads one command a line from standard input and hands each to the stand-in it
// belongs to; tests call Execute with the same text.
using System;
using System.Threading;

namespace Stubs
{
  public static class Commands
  {
    static Thread reader;

    /// <summary>
    /// Starts reading standard input on a background thread, once, so that it does not keep the
    /// program alive.
    /// </summary>
    internal static void Listen()
    {
      lock (typeof(Commands))
      {
        if (reader != null)
          return;
        reader = new Thread(() =>
        {
          string line;
          while ((line = Console.In.ReadLine()) != null)
            Execute(line);
        }) { IsBackground = true };
        reader.Start();
      }
    }

    /// <summary>
    /// Telephony: ring EXT CALLER, dial EXT NUMBER, answer EXT, hangup EXT, down EXT, up EXT.
    /// Devices: plug sound|light|box, unplug sound|light|box, hear, quiet.
    /// </summary>
    public static void Execute(string command)
    {
      string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      if (words.Length == 0)
        return;
      switch (words[0])
      {
        case "ring": case "dial": case "answer": case "hangup": case "down": case "up":
          Lib.Atapi.TapiManager.Command(words);
          break;
        case "plug": case "unplug": case "hear": case "quiet":
          Busylight.SDK.Command(words);
          break;
        default:
          Console.WriteLine("unknown command: " + command);
          break;
      }
    }
  }
}
