/*
 * Checks that menu choices survive a stop and restart, and that a stored value of the wrong kind
 * is handled item by item. It also exercises the `Registry` store directly, including the error
 * flag it reports.
 */
using System;
using Xunit;

namespace Zentadex.Tests
{
  public class SettingsTests : IDisposable
  {
    public SettingsTests() => App.Install();

    public void Dispose() => App.Stop();

    [Fact]
    public void EachMenuChoiceIsKeptAcrossARestart()
    {
      // One item from each menu group. Each has a default counterpart, listed below, that must end
      // up unchecked after the restart.
      string[] chosen = { "tsmiFunky", "tsmiVol050", "tsmiBiCYellow", "tsmiDnDPurple", "tsmiMeetingRed", "tsmiBrightnessLow", "tsmiNotificationOff", "tsmi10sec", "tsmiMaxSensivity" };
      App.Start(devices: "sound,box");
      foreach (string item in chosen)
        App.Click(item);
      App.Stop();

      // The program is started again without `waitFree`. The first light line then has to show the
      // low brightness of 30 restored from storage.
      App.Start(devices: "sound,box", waitFree: false);
      App.WaitFor("light 0 30 0 steady");
      foreach (string item in chosen)
        Assert.True(App.Checked(item), item);
      foreach (string item in new[] { "tsmiOpenOffice", "tsmiVol075", "tsmiBiCPulse", "tsmiDnDRed", "tsmiMeetingYellow", "tsmiBrightnessNormal", "tsmiNotificationOn", "tsmi4sec", "tsmiMinSensivity" })
        Assert.False(App.Checked(item), item);
    }

    [Fact]
    public void AValueOfTheWrongKindDisablesItsItemsOnly()
    {
      // `Volume` is stored as a string, not a number. Only the volume items should be disabled,
      // while the other menus keep working and storing.
      Registry.SetStringValue("Volume", "75");
      App.Start();
      Assert.False(App.Enabled("tsmiVol075"));
      Assert.True(App.Enabled("tsmiOpenOffice"));
      App.Click("tsmiBiCRed");
      App.WaitFor("light 0 60 0 steady");
      Assert.Equal("Red", Registry.GetStringValue("BusyInACallColor", "Pulse", out bool error));
    }

    [Fact]
    public void TheStoreGivesBackWhatWasWrittenAndFlagsAValueOfAnotherKind()
    {
      // A stored number comes back with `error` false. A missing name gives the default, also with
      // `error` false.
      Registry.SetDwordValue("Volume", 25);
      Assert.Equal(25, Registry.GetDwordValue("Volume", 75, out bool error));
      Assert.False(error);
      // The overload with an extra name reads and writes one colour under `Meeting`. `Green` was
      // never written, so it falls back to its default of 0.
      Registry.SetDwordValue("Meeting", "Red", 98);
      Assert.Equal(98, Registry.GetDwordValue("Meeting", "Red", 0, out error));
      Assert.Equal(0, Registry.GetDwordValue("Meeting", "Green", 0, out error));
      Assert.Equal(7, Registry.GetDwordValue("Missing", 7, out error));
      Assert.False(error);

      // Reading a value as the other kind gives back the default and sets `error` to true, in both
      // directions.
      Registry.SetStringValue("SoundClip", "FUNKY");
      Assert.Equal(1, Registry.GetDwordValue("SoundClip", 1, out error));
      Assert.True(error);
      Assert.Equal("Pulse", Registry.GetStringValue("Volume", "Pulse", out error));
      Assert.True(error);
    }
  }
}
