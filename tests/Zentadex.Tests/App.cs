using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zentadex.Tests
{
  /// <summary>
  /// Runs the program's main form on one UI thread with a message loop, as the program does, and
  /// reads what the light stand-in prints.
  /// </summary>
  static class App
  {
    const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\3CXMultilineTAPI";
    static readonly StringBuilder output = new StringBuilder();
    static Control ui;
    static frmBusylightMain form;
    static int mark;

    static App()
    {
      Console.SetOut(TextWriter.Synchronized(new StringWriter(output)));
      var ready = new ManualResetEventSlim();
      Control control = null;
      var thread = new Thread(() =>
      {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        control = new Control();
        control.CreateControl();
        ready.Set();
        Application.Run();
      }) { IsBackground = true };
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      ready.Wait();
      ui = control;
    }

    /// <summary>Clears the program's settings and records the telephony driver as installed in this version.</summary>
    public static void Install(string version = "1.0.33")
    {
      Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Zentadex\Busylight", false);
      using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Uninstall))
      {
        key.SetValue("DisplayName", "3CX Multiline TAPI (stand-in)");
        if (version == null)
          key.DeleteValue("DisplayVersion", false);
        else
          key.SetValue("DisplayVersion", version);
      }
    }

    /// <summary>Starts the main form with these lines and devices; with a line in service, waits until the light shows free.</summary>
    public static frmBusylightMain Start(string lines = "101 : Reception", string devices = "sound", bool waitFree = true)
    {
      Environment.SetEnvironmentVariable("TAPI_STUB_LINES", lines);
      Environment.SetEnvironmentVariable("BUSYLIGHT_STUB_DEVICES", devices);
      Mark();
      form = Ui(() => new frmBusylightMain());
      ui.BeginInvoke((Action)form.Show);
      if (waitFree)
        WaitFor("light 0 60 0 steady");
      return form;
    }

    /// <summary>Closes the form and lets go of what it left behind in static places.</summary>
    public static void Stop()
    {
      if (form == null)
        return;
      Ui(() =>
      {
        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
          open.Close();
        if (!form.IsDisposed)
        {
          form.GetType().GetProperty("MissedSignalling", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
          form.Close();
        }
        // Mono keeps a form that closed while it loaded among the open forms.
        foreach (Form closed in Application.OpenForms.Cast<Form>().Where(f => f.IsDisposed).ToList())
          typeof(FormCollection).GetMethod("Remove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Application.OpenForms, new object[] { closed });
      });
      typeof(frmBusylightMain).Assembly.GetType("Zentadex.TAPIClient").GetField("onCallEvent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
      form = null;
    }

    public static void Ui(Action action) => ui.Invoke(action);

    public static T Ui<T>(Func<T> function) => (T)ui.Invoke(function);

    public static void Post(Action action) => ui.BeginInvoke(action);

    public static void Command(string command) => Stubs.Commands.Execute(command);

    /// <summary>A private field of the object, such as a menu item of the form.</summary>
    public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    public static void Click(string item) => Ui(() => Get<ToolStripMenuItem>(form, item).PerformClick());

    public static bool Checked(string item) => Ui(() => Get<ToolStripMenuItem>(form, item).Checked);

    public static bool Enabled(string item) => Ui(() => Get<ToolStripMenuItem>(form, item).Enabled);

    /// <summary>Whether the menu item is shown when its menu opens.</summary>
    public static bool Available(string item) => Ui(() => Get<ToolStripMenuItem>(form, item).Available);

    /// <summary>Only what is printed from now on counts for WaitFor and Printed.</summary>
    public static void Mark()
    {
      lock (output)
        mark = output.Length;
    }

    public static List<string> Printed()
    {
      lock (output)
        return output.ToString(mark, output.Length - mark).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
    }

    /// <summary>
    /// Waits until the stand-ins print this line and gives what they printed before it; from then
    /// on only what follows it counts.
    /// </summary>
    public static List<string> WaitFor(string line, int seconds = 5)
    {
      Until(() => Printed().Contains(line), seconds, "\"" + line + "\" printed; printed: " + string.Join(" | ", Printed()));
      List<string> before = Printed();
      before.RemoveRange(before.IndexOf(line), before.Count - before.IndexOf(line));
      lock (output)
        mark = output.ToString().IndexOf(line + Environment.NewLine, mark) + line.Length + Environment.NewLine.Length;
      return before;
    }

    public static void Until(Func<bool> condition, int seconds, string what)
    {
      DateTime end = DateTime.Now.AddSeconds(seconds);
      while (!condition())
      {
        Assert.True(DateTime.Now < end, "waited in vain for " + what);
        Thread.Sleep(50);
      }
    }

    /// <summary>An open window of this kind other than the main form, null when there is none.</summary>
    public static T OpenForm<T>() where T : Form => Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f != form));

    public static string Log => File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zentadex", "Busylight.log"));
  }
}
