/*
 * Drives the program's dialogs through the helper `App` and checks what they leave in `Registry`.
 * Each test gets a fresh install from the constructor and a stop from `Dispose`. `OpenProperties`,
 * `Choose` and `Box` wrap the Properties lookups, and all control access goes through `App.Ui`.
 * The settings tests pick key-list entries by index. In this list, index 0 is no key, and indexes
 * 5 and 6 read back as F5 and F6.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zentadex.HotKeys;

namespace Zentadex.Tests
{
  public class DialogTests : IDisposable
  {
    public DialogTests() => App.Install();

    public void Dispose() => App.Stop();

    /// <summary>
    /// Opens Properties from the tray menu and returns the open form only once `App.Until` has
    /// found it, so callers never get a form that is not yet shown.
    /// </summary>
    static frmProperties OpenProperties()
    {
      App.Click("tsmiProperties");
      App.Until(() => App.OpenForm<frmProperties>() != null, 5, "Properties");
      return App.OpenForm<frmProperties>();
    }

    static void Choose(frmProperties properties, string list, int index) => App.Ui(() => App.Get<ComboBox>(properties, list).SelectedIndex = index);

    static CheckBox Box(frmProperties properties, string name) => App.Get<CheckBox>(properties, name);

    [Fact]
    public void PropertiesKeepTheHotkeysOnOkOnly()
    {
      App.Start();
      frmProperties properties = OpenProperties();
      // Clicks the menu a second time while the dialog is still open, so the next line can check
      // that no second Properties form appears.
      App.Click("tsmiProperties");
      Assert.Single(App.Ui(() => Application.OpenForms.OfType<frmProperties>().ToList()));
      // Index 5 of the key list is expected to be stored as `(int)Keys.F5` once OK is pressed.
      Choose(properties, "cbKeyDialOut", 5);
      App.Ui(() => Box(properties, "cbCtrl1").Checked = true);
      Choose(properties, "cbKeyAnswer", 6);
      App.Ui(() => App.Get<RadioButton>(properties, "rbSuppressed").Checked = true);
      App.Ui(() => App.Get<Button>(properties, "btnOK").PerformClick());
      // OK must close and dispose the dialog before the stored values are read.
      Assert.True(App.Ui(() => properties.IsDisposed));
      Assert.Equal((int)Keys.F5, Registry.GetDwordValue("HotKeyDialOutKey", out bool error));
      Assert.Equal(2, Registry.GetDwordValue("HotKeyDialOutMod", out error));
      // The second argument is the value returned when nothing is stored, so 1 here shows the
      // suppressed choice was written.
      Assert.Equal(1, Registry.GetDwordValue("BusyOnBusy", 0));

      properties = OpenProperties();
      // A new dialog must show what OK stored: F6 for answer, the Ctrl box checked, and the
      // suppressed option selected.
      Assert.True(App.Ui(() => App.Get<ComboBox>(properties, "cbKeyAnswer").Text == "F6" && Box(properties, "cbCtrl1").Checked && Box(properties, "cbCtrlC").Enabled && App.Get<RadioButton>(properties, "rbSuppressed").Checked));
      Choose(properties, "cbKeyDialOut", 0);
      // Choosing entry 0, no key, must uncheck and disable that hotkey's modifier box.
      Assert.False(App.Ui(() => Box(properties, "cbCtrl1").Checked || Box(properties, "cbCtrl1").Enabled));
      App.Ui(() => App.Get<Button>(properties, "btnCancel").PerformClick());
      // Cancel must leave the stored key at F5 from the first OK.
      Assert.Equal((int)Keys.F5, Registry.GetDwordValue("HotKeyDialOutKey", out error));
    }

    [Fact]
    public void TheSameHotkeyTwiceIsRefusedAndNothingStored()
    {
      App.Start();
      frmProperties properties = OpenProperties();
      // Both hotkeys get entry 3, so OK meets a duplicate.
      Choose(properties, "cbKeyDialOut", 3);
      Choose(properties, "cbKeyAnswer", 3);
      // The click is posted rather than run with `App.Ui`, so the test goes on to find and close
      // the error form the click raises.
      App.Post(() => App.Get<Button>(properties, "btnOK").PerformClick());
      App.Until(() => App.OpenForm<frmErrorDuplicate>() != null, 5, "the error");
      App.Ui(() => ((Button)App.OpenForm<frmErrorDuplicate>().AcceptButton).PerformClick());
      App.Until(() => App.OpenForm<frmErrorDuplicate>() == null, 5, "the error to close");
      Assert.False(App.Ui(() => properties.IsDisposed));
      // A result of 0, the default passed in, shows the refused OK wrote no answer key.
      Assert.Equal(0, Registry.GetDwordValue("HotKeyAcceptKey", 0));
    }

    [Fact]
    public void AboutShowsTheProgramAndTheAttachedLight()
    {
      App.Start();
      App.Post(() => App.Click("tsmiAbout"));
      App.Until(() => App.OpenForm<frmAboutBox>() != null, 5, "About");
      // Joins the text of every control on the About form, so each expected phrase may appear in
      // any control.
      string text = App.Ui(() => string.Join("\n", App.OpenForm<frmAboutBox>().Controls.Cast<Control>().Select(c => c.Text)));
      foreach (string shown in new[] { "Busylight for 3CX TAPI", "Version 1.0.0", "Zentadex", "Copyright", "Attached: sound" })
        Assert.Contains(shown, text);
      App.Ui(() => ((Button)App.OpenForm<frmAboutBox>().AcceptButton).PerformClick());
      App.Until(() => App.OpenForm<frmAboutBox>() == null, 5, "About to close");
    }

    [Fact]
    public void TheEmptyClipboardNoticeShowsItsTextsAndOkClosesIt()
    {
      // The notice is built and shown directly, without `App.Start`.
      frmEmptyClipboard notice = App.Ui(() => new frmEmptyClipboard());
      App.Ui(notice.Show);
      Assert.Contains("no phone number", App.Ui(() => App.Get<Label>(notice, "lblHotKey").Text));
      App.Ui(() => App.Get<Button>(notice, "btnOK").PerformClick());
      Assert.True(App.Ui(() => notice.IsDisposed));
    }

    [Fact]
    public void EveryKeyListEntryGivesItsKeyAndBack()
    {
      string[] entries = HotKey.GetMenuEntries();
      // The list holds 17 entries. Entry 0 is no key, and every entry must map to a key and back
      // to the same text.
      Assert.Equal(17, entries.Length);
      Assert.Equal(Keys.None, HotKey.String2Key(entries[0]));
      foreach (string entry in entries)
        Assert.Equal(entry, HotKey.Key2String(HotKey.String2Key(entry)));
    }
  }
}
