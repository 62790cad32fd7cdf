// Stand-in for the status light's device library (namespace Busylight) and the USB devices behind
// it, which these machines lack. It has only the members that the program calls. It prints each
// change of the light as one line on standard output. The devices attached at the start come from
// the setting BUSYLIGHT_STUB_DEVICES ("sound,box"): sound is a light that plays sound, light one
// without sound, box the sound-sensing box; the commands that Stubs.Commands reads plug them in and
// out and make the box hear sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Busylight
{
  public enum BusylightSoundClip { OPENOFFICE = 1, QUIET, FUNKY, FAIRYTALE, KUANDOTRAIN, TELEPHONE_NORDIC, TELEPHONE_ORG, TELEPHONE_PICK }

  public class SDK
  {
    static readonly List<SDK> running = new List<SDK>();
    readonly List<string> attached;
    int fadeout;
    Timer fading;

    public SDK()
    {
      attached = (Environment.GetEnvironmentVariable("BUSYLIGHT_STUB_DEVICES") ?? "").Split(',').Select(d => d.Trim()).Where(d => d != "").ToList();
      lock (running)
        running.Add(this);
      Stubs.Commands.Listen();
    }

    /// <summary>Raised when a device is plugged in or removed.</summary>
    public event EventHandler DevicesChanged;

    /// <summary>Raised with true when the box hears sound, with false when it stopped, after the fade-out time.</summary>
    public event EventHandler<bool> SoundDetected;

    /// <summary>The devices attached now: sound, light or box.</summary>
    public string[] Attached
    {
      get { lock (attached) return attached.ToArray(); }
    }

    public void Light(int red, int green, int blue) => Show(red, green, blue, "steady");

    public void Pulse(int red, int green, int blue) => Show(red, green, blue, "pulsing");

    public void Blink(int red, int green, int blue) => Show(red, green, blue, "blinking");

    /// <summary>Blinks the colour and plays the clip over and over, until the light is set otherwise.</summary>
    public void Alert(int red, int green, int blue, BusylightSoundClip clip, int volume) => Show(red, green, blue, "blinking" + Sound(clip.ToString(), volume));

    /// <summary>Plays a sound once: a clip's name, or IM for the instant-message alert.</summary>
    public void Play(string sound, int volume)
    {
      if (Attached.Contains("sound"))
        Print(Sound(sound, volume).Trim());
    }

    public void Off() => Show(0, 0, 0, "off");

    public void SetBox(int sensitivity, int fadeoutSeconds)
    {
      fadeout = fadeoutSeconds;
      if (Attached.Contains("box"))
        Print("box sensitivity " + sensitivity + " fadeout " + fadeoutSeconds + " s");
    }

    public void Reset() => Print("reset");

    /// <summary>Lets the devices go: no more output and no more events.</summary>
    public void Terminate()
    {
      lock (running)
        running.Remove(this);
    }

    string Sound(string sound, int volume) => Attached.Contains("sound") ? " sound " + sound + " volume " + volume : "";

    void Show(int red, int green, int blue, string mode)
    {
      if (Attached.Contains("sound") || Attached.Contains("light"))
        Print(mode == "off" ? "light off" : "light " + red + " " + green + " " + blue + " " + mode);
    }

    bool Running
    {
      get { lock (running) return running.Contains(this); }
    }

    void Print(string line)
    {
      if (Running)
        Console.WriteLine(line);
    }

    /// <summary>plug DEVICE, unplug DEVICE, hear, quiet.</summary>
    internal static void Command(string[] words)
    {
      SDK[] sdks;
      lock (running)
        sdks = running.ToArray();
      foreach (SDK sdk in sdks)
        sdk.Command(words[0], words.Length > 1 ? words[1] : "");
    }

    void Command(string verb, string device)
    {
      switch (verb)
      {
        case "plug":
        case "unplug":
          lock (attached)
          {
            attached.Remove(device);
            if (verb == "plug")
              attached.Add(device);
          }
          Print("devices: " + string.Join(",", Attached));
          DevicesChanged?.Invoke(this, EventArgs.Empty);
          break;
        case "hear":
          if (Attached.Contains("box"))
          {
            fading?.Dispose();
            Print("box hears sound");
            SoundDetected?.Invoke(this, true);
          }
          break;
        case "quiet":
          if (Attached.Contains("box"))
          {
            Print("box quiet");
            fading = new Timer(x => { if (Running) SoundDetected?.Invoke(this, false); }, null, fadeout * 1000, Timeout.Infinite);
          }
          break;
      }
    }
  }
}
