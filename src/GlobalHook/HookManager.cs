using System.Drawing;
using System.Windows.Forms;

namespace Zentadex.GlobalHook
{
  /// <summary>
  /// Raises MouseMove when the mouse pointer moves anywhere on the screen, from the moment a
  /// handler is added until the last one is removed. A Windows Forms timer compares
  /// Control.MousePosition, which works on Windows and under Mono alike; add the first handler on
  /// the UI thread.
  /// </summary>
  public static class HookManager
  {
    static MouseEventHandler mouseMove;
    static Timer timer;
    static Point position;

    /// <summary>True once the pointer is watched.</summary>
    public static bool MouseMoveOK { get; private set; }

    public static event MouseEventHandler MouseMove
    {
      add
      {
        if (timer == null)
        {
          position = Control.MousePosition;
          timer = new Timer { Interval = 100 };
          timer.Tick += (sender, e) =>
          {
            Point now = Control.MousePosition;
            if (now != position)
            {
              position = now;
              mouseMove?.Invoke(null, new MouseEventArgs(Control.MouseButtons, 0, now.X, now.Y, 0));
            }
          };
          timer.Start();
          MouseMoveOK = true;
        }
        mouseMove += value;
      }
      remove
      {
        mouseMove -= value;
        if (mouseMove == null && timer != null)
        {
          timer.Dispose();
          timer = null;
        }
      }
    }
  }
}
