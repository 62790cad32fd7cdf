/*
 * Starts the program and checks the tray icon, the main form, and how the program ends.
 */
using System.Windows.Forms;
using Xunit;

namespace Zentadex.Tests
{
  public class StartTests
  {
    [Fact]
    public void MainFormComesUpThroughItsResourcesAndExitEndsIt()
    {
      // Install is called inside each test here, because the second test needs a specific driver
      // version.
      App.Install();
      frmBusylightMain form = App.Start();
      NotifyIcon tray = App.Get<NotifyIcon>(form, "niMain");
      Assert.True(App.Ui(() => tray.Visible && tray.Icon != null && tray.Text == "Busylight" && form.Text == "BusylightMain"));
      Assert.Equal("Exit", App.Ui(() => App.Get<ToolStripMenuItem>(form, "tsmiExit").Text));

      App.Click("tsmiExit");
      // Exit turns the light off before the form is disposed.
      App.WaitFor("light off");
      Assert.True(App.Ui(() => form.IsDisposed));
      App.Stop();
    }

    [Fact]
    public void WithoutTheTelephonyDriverTheProgramSaysSoAndCloses()
    {
      // Version 1.0.32 is below the driver version the program accepts, so only a message form
      // titled with the program name appears. Closing it ends the program, and no light line is
      // printed.
      App.Install("1.0.32");
      frmBusylightMain form = App.Start(waitFree: false);
      App.Until(() => App.OpenForm<Form>() != null, 5, "the message");
      Assert.Equal("Busylight for 3CX TAPI", App.Ui(() => App.OpenForm<Form>().Text));
      App.Ui(() => App.OpenForm<Form>().Close());
      App.Until(() => App.Ui(() => form.IsDisposed), 5, "the program to close");
      Assert.Empty(App.Printed());
      App.Stop();
    }
  }
}
