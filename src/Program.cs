using System;
using System.Windows.Forms;

namespace Zentadex
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      frmBusylightMain main = new frmBusylightMain();
      try
      {
        Application.Run(main);
      }
      catch (ObjectDisposedException) when (main.IsDisposed)
      {
        // Mono shows a minimized main form on after its Load closed it, and throws.
      }
    }
  }
}
