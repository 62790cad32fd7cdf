using System;
using System.Threading;
using System.Windows.Forms;
using Busylight;

namespace Zentadex
{
  public enum BusylightBrigthness
  {
    High,
    Normal,
    Low
  }

  /// <summary>
  /// Shows the phone status on the attached lights through the device library. Colours are red,
  /// green, blue in 0 to 100, scaled by the selected brightness. The device's events are raised
  /// again on the owner's thread.
  /// </summary>
  public class BusyLight
  {
    /// <summary>While set, Free shows the missed-call signal instead of plain free.</summary>
    public static bool MissedSignalling;

    // The share of each colour that the light shows, in percent, by BusylightBrigthness.
    static readonly int[] brightnessPercent = { 100, 60, 30 };

    public SDK busylight;
    public BusylightBrigthness selectedBrightness;
    public event EventHandler BusyLightChanged;
    public event Action<bool> KuandoBoxActivityDetected;

    // What the light shows now, shown again after a sound check.
    Action shown;
    int sensivity;
    int fadeouttime;

    public BusyLight(Control owner)
    {
      busylight = new SDK();
      busylight.DevicesChanged += (sender, e) => owner.BeginInvoke((MethodInvoker)(() => BusyLightChanged?.Invoke(this, EventArgs.Empty)));
      busylight.SoundDetected += (sender, heard) => owner.BeginInvoke((MethodInvoker)(() => KuandoBoxActivityDetected?.Invoke(heard)));
      SetBrightness();
    }

    public bool KuandoBoxExists => Array.IndexOf(busylight.Attached, "box") >= 0;

    public bool BusyLightExists => IsSoundSupported || Array.IndexOf(busylight.Attached, "light") >= 0;

    public bool IsSoundSupported => Array.IndexOf(busylight.Attached, "sound") >= 0;

    /// <summary>The box's sensitivity: 0, 1 or 2.</summary>
    public int KuandoboxSensivity
    {
      get { return sensivity; }
      set { sensivity = value; busylight.SetBox(sensivity, fadeouttime); }
    }

    /// <summary>Seconds after the last sound until the box reports silence.</summary>
    public int KuandoboxFadeouttime
    {
      get { return fadeouttime; }
      set { fadeouttime = value; busylight.SetBox(sensivity, fadeouttime); }
    }

    BusylightSoundClip SoundClip => (BusylightSoundClip)Registry.GetDwordValue("SoundClip", 1);

    int Volume => Registry.GetDwordValue("Volume", 75);

    public void SetBrightness()
    {
      selectedBrightness = (BusylightBrigthness)Registry.GetDwordValue("DefaultBrightness", (int)BusylightBrigthness.Normal);
    }

    int Dim(int colour)
    {
      return colour * brightnessPercent[(int)selectedBrightness] / 100;
    }

    void Show(Action show)
    {
      shown = show;
      show();
    }

    public void Off()
    {
      Show(busylight.Off);
    }

    public void Free()
    {
      Show(() =>
      {
        if (MissedSignalling)
          busylight.Blink(0, Dim(100), 0);
        else
          busylight.Light(0, Dim(100), 0);
      });
    }

    public void Ringing()
    {
      Show(() => busylight.Alert(0, 0, Dim(100), SoundClip, Volume));
    }

    public void StopRinging()
    {
      Off();
    }

    /// <summary>"Pulse" (the default) pulses red, "Yellow" shows yellow, anything else red.</summary>
    public void BusyInCallSequence()
    {
      string colour = Registry.GetStringValue("BusyInACallColor", "Pulse", out bool onRegistryError);
      if (colour == "Pulse")
        Show(() => busylight.Pulse(Dim(100), 0, 0));
      else if (colour == "Yellow")
        Show(() => busylight.Light(Dim(100), Dim(100), 0));
      else
        Show(() => busylight.Light(Dim(100), 0, 0));
    }

    /// <summary>
    /// Plays the stored clip at the stored volume for a moment, then shows again what the light
    /// showed before.
    /// </summary>
    public void SetSoundCheck(bool playSound)
    {
      if (playSound)
      {
        busylight.Play(SoundClip.ToString(), Volume);
        Thread.Sleep(2000);
        shown?.Invoke();
      }
    }

    public void NewIM()
    {
      busylight.Play("IM", Registry.GetDwordValue("IMVolume", 75));
    }

    public void ResetDevice()
    {
      busylight.Reset();
    }

    public void Logout()
    {
      busylight.Off();
      busylight.Terminate();
    }
  }
}
