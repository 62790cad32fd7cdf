/*
 * Feeds call, menu and device events to the running program and waits for the light and sound
 * lines it prints. Each expected line is written as colour numbers plus a mode, or as a sound name
 * with a volume. The tests compare against these strings exactly as written.
 */
using System;
using Xunit;

namespace Zentadex.Tests
{
  public class LightTests : IDisposable
  {
    public LightTests() => App.Install();

    public void Dispose() => App.Stop();

    [Fact]
    public void TheBusyColourFollowsTheMenu()
    {
      App.Start();
      App.Command("dial 101 5551234");
      App.Command("answer 101");
      // An answered call shows the busy colour, which pulses by default.
      App.WaitFor("light 60 0 0 pulsing");
      // The busy-colour items switch between steady colours and pulsing, and each click redraws
      // the call that is still in progress.
      App.Click("tsmiBiCRed");
      App.WaitFor("light 60 0 0 steady");
      App.Click("tsmiBiCYellow");
      App.WaitFor("light 60 60 0 steady");
      App.Click("tsmiBiCPulse");
      App.WaitFor("light 60 0 0 pulsing");
    }

    [Fact]
    public void TheLightIsRedrawnAtTheChosenBrightness()
    {
      App.Start();
      App.Click("tsmiBrightnessHigh");
      // Per these expectations, high, low and normal brightness draw the free light at 100, 30 and
      // 60.
      App.WaitFor("light 0 100 0 steady");
      App.Click("tsmiBrightnessLow");
      App.WaitFor("light 0 30 0 steady");
      App.Click("tsmiBrightnessNormal");
      App.WaitFor("light 0 60 0 steady");
    }

    [Fact]
    public void AChosenSoundPlaysThenTheLightIsAsBefore()
    {
      App.Start();
      App.Click("tsmiFunky");
      // Picking a clip plays it at the current volume, 75 here, and the free light is drawn again
      // after it.
      App.WaitFor("sound FUNKY volume 75");
      App.WaitFor("light 0 60 0 steady");
      App.Click("tsmiVol050");
      App.WaitFor("sound FUNKY volume 50");
      App.WaitFor("light 0 60 0 steady");
      // The IM volume is a separate choice, and its items act as a group: only the chosen one
      // stays checked.
      App.Click("tsmiIMVol025");
      App.WaitFor("sound IM volume 25");
      App.WaitFor("light 0 60 0 steady");
      Assert.True(App.Checked("tsmiIMVol025") && !App.Checked("tsmiIMVol075"));
    }

    [Fact]
    public void TheBoxShowsBusyWhileItHearsSound()
    {
      // The sensitivity menu is expected only when the box device is among the devices passed to
      // `App.Start`.
      App.Start(devices: "sound,box");
      Assert.True(App.Available("tsmiVoiceSensitivity"));
      App.Click("tsmiMaxSensivity");
      App.WaitFor("box sensitivity 2 fadeout 4 s");
      App.Command("hear");
      App.WaitFor("light 60 0 0 pulsing");
      App.Command("quiet");
      // This wait passes 8, unlike most, leaving room for the four-second fadeout chosen above.
      App.WaitFor("light 0 60 0 steady", 8);
    }

    [Fact]
    public void TheMenusFollowTheLightsPluggedIn()
    {
      App.Start();
      App.Command("unplug sound");
      // Unplugging the sound device removes the colours menu. Plugging a plain light brings it
      // back without the sound menu.
      App.Until(() => !App.Available("tsmiColours"), 5, "the colours menu to go");
      App.Command("plug light");
      App.WaitFor("light 0 60 0 steady");
      Assert.True(App.Available("tsmiColours"));
      Assert.False(App.Available("tsmiSound"));
    }
  }
}
