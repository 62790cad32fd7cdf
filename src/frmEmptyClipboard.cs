/*
 * Closes the dialog when OK is clicked; its text and layout come from the designer resources.
 */
using System;
using System.Windows.Forms;

namespace Zentadex
{
  public partial class frmEmptyClipboard : Form
  {
    public frmEmptyClipboard()
    {
      InitializeComponent();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
