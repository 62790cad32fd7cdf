/*
 * Builds a small fixed-size dialog in code, with the duplicate-hotkey message filling the form
 * above an OK button at the bottom. The button's DialogResult closes a modal ShowDialog without a
 * click handler, and AcceptButton lets Enter do the same.
 */
using System.Windows.Forms;

namespace Zentadex
{
  /// <summary>
  /// Tells the user that a setting repeats another one. OK closes it.
  /// </summary>
  public class frmErrorDuplicate : Form
  {
    public enum DuplicateErrorType
    {
      hotkey
    }

    public frmErrorDuplicate(DuplicateErrorType errorType)
    {
      Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      Controls.Add(new Label { Text = "Both hotkeys are the same key with the same modifiers. Please choose different hotkeys.", Dock = DockStyle.Fill, Padding = new Padding(10) });
      Controls.Add(btnOK);
      AcceptButton = btnOK;
      Text = "Busylight - Error";
      ClientSize = new System.Drawing.Size(320, 110);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
    }
  }
}
