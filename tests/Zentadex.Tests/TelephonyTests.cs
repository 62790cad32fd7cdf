/*
 * Simulates telephone lines with `App.Command` and checks the light and sound lines the program
 * prints for each call state. The final theory checks which driver versions count as installed.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zentadex.TAPILib;

namespace Zentadex.Tests
{
  public class TelephonyTests : IDisposable
  {
    public TelephonyTests() => App.Install();

    public void Dispose() => App.Stop();

    [Fact]
    public void AnInboundCallRingsIsBusyWhenAnsweredAndFreeAfterwards()
    {
      App.Start();
      App.Command("ring 101 5551234");
      // A ringing inbound call blinks and plays the default clip at volume 75, all on one printed
      // line.
      App.WaitFor("light 0 0 60 blinking sound OPENOFFICE volume 75");
      App.Command("answer 101");
      App.WaitFor("light 60 0 0 pulsing");
      App.Command("hangup 101");
      App.WaitFor("light 0 60 0 steady");
    }

    [Fact]
    public void AnOutboundCallDoesNotRingAndIsBusyWhenAnswered()
    {
      App.Start();
      App.Command("dial 101 5551234");
      // Dialing out prints nothing until the call is answered.
      Assert.Empty(App.Printed());
      App.Command("answer 101");
      App.WaitFor("light 60 0 0 pulsing");
    }

    [Fact]
    public void AnUnansweredCallIsSignalledAsMissedUntilTheMouseMoves()
    {
      App.Start();
      App.Command("ring 101 5551234");
      App.Command("hangup 101");
      // A missed call blinks until the mouse moves. The short sleep comes before the cursor is
      // moved 20 pixels, and the steady free light must follow.
      App.WaitFor("light 0 60 0 blinking");
      Thread.Sleep(300);
      App.Ui(() => Cursor.Position = new Point(Cursor.Position.X + 20, Cursor.Position.Y + 20));
      App.WaitFor("light 0 60 0 steady");
    }

    [Fact]
    public void WithMissedCallNotificationOffAnUnansweredCallIsFreeAtOnce()
    {
      App.Start();
      App.Click("tsmiNotificationOff");
      App.Command("ring 101 5551234");
      App.Command("hangup 101");
      // The text that `WaitFor` returns must not contain the blinking line, showing the light went
      // straight to steady.
      Assert.DoesNotContain("light 0 60 0 blinking", App.WaitFor("light 0 60 0 steady"));
    }

    [Fact]
    public void TheLightIsOffWhileTheLineIsOutOfService()
    {
      App.Start();
      App.Command("down 101");
      App.WaitFor("light off");
      App.Command("up 101");
      // Recovery after the line comes back up is given 12 in this wait.
      App.WaitFor("light 0 60 0 steady", 12);
      App.Command("ring 101 5551234");
      App.WaitFor("light 0 0 60 blinking sound OPENOFFICE volume 75");
      // The sleep leaves time for any extra output, so an empty `Printed` shows nothing followed
      // the ring line.
      Thread.Sleep(500);
      Assert.Empty(App.Printed());
    }

    [Fact]
    public void WithoutALineTheLightStaysOff()
    {
      // Only log text written after this point is searched, so earlier tests' messages cannot
      // satisfy the wait.
      int logged = App.Log.Length;
      App.Start(lines: "", waitFree: false);
      App.Until(() => App.Log.Substring(logged).Contains("No Tapi devices found."), 5, "the log");
      Thread.Sleep(1500);
      Assert.Empty(App.Printed());
    }

    /// <summary>
    /// Versions 1.0.33 and later count as installed. An older version or a null one does not.
    /// </summary>
    [Theory]
    [InlineData("1.0.32", false)]
    [InlineData("1.0.33", true)]
    [InlineData("1.1.0", true)]
    [InlineData(null, false)]
    public void TheDriverMustBeVersion1_0_33OrNewer(string version, bool installed)
    {
      App.Install(version);
      Assert.Equal(installed, _3CXTapiChecker.IsTAPIInstalled());
    }
  }
}
