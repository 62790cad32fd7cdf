using System;
using System.Windows.Forms;

namespace Zentadex
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.Run(new frmBusylightMain());
    }
  }
}
