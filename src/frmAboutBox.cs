/*
 * Builds a fixed-size dialog in code: one label holds the assembly texts and the devices attached
 * when the form is built, above an OK button that Enter also presses. The device list is read
 * once, so plugging a device in while the dialog is open leaves the text unchanged.
 */
using System.Windows.Forms;

namespace Zentadex
{
  /// <summary>
  /// Shows the program's title, version, description, product, company and copyright, and the
  /// lights attached now. OK closes it.
  /// </summary>
  public class frmAboutBox : Form
  {
    public frmAboutBox(Busylight.SDK busylight)
    {
      Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      // The label is added before the button because docking lays out the later-added button
      // first, at the bottom. Fill then takes only the space left above the button instead of
      // covering it.
      Controls.Add(new Label
      {
        Text = AssemblyInformation.AssemblyTitle + "\nVersion " + AssemblyInformation.AssemblyVersion
          + "\n" + AssemblyInformation.AssemblyDescription + "\n" + AssemblyInformation.AssemblyProduct
          + "\n" + AssemblyInformation.AssemblyCompany + "\n" + AssemblyInformation.AssemblyCopyright
          + "\n\nAttached: " + string.Join(", ", busylight.Attached),
        Dock = DockStyle.Fill,
        Padding = new Padding(10)
      });
      Controls.Add(btnOK);
      AcceptButton = btnOK;
      Text = "About " + AssemblyInformation.AssemblyTitle;
      ClientSize = new System.Drawing.Size(360, 200);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
    }
  }
}
