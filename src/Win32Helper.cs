using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zentadex
{
  /// <summary>
  /// Finds the program's own windows and sends them messages.
  /// </summary>
  public class Win32Helper
  {
    [DllImport("user32.dll")]
    static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// The handle of an open window of the program with this caption, IntPtr.Zero when there is
    /// none. Like FindWindow with a null class name, className null matches any window.
    /// </summary>
    public IntPtr GetWindowHandle(string caption, string className)
    {
      foreach (Form form in Application.OpenForms)
      {
        if (form.Text == caption && (className == null || form.GetType().Name == className))
        {
          return form.Handle;
        }
      }
      return IntPtr.Zero;
    }

    public IntPtr SendMessageToWindow(IntPtr window, uint message, IntPtr wParam, IntPtr lParam)
    {
      return SendMessage(window, message, wParam, lParam);
    }
  }
}
