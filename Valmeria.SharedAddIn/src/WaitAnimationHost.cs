using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Valmeria.SharedAddIn
{
    /// <summary>
    /// Paints the wait animation in the middle of a host window from a background thread while
    /// the calling thread is blocked by work.
    /// </summary>
    internal sealed class WaitAnimationHost : IDisposable
    {
        private const int Size = 100;
        private const int FrameMilliseconds = 40;

        private readonly WaitAnimation animation = new WaitAnimation();
        private readonly ManualResetEvent stop = new ManualResetEvent(false);
        private readonly IntPtr hwnd;
        private Thread thread;

        public WaitAnimationHost(AddInServices addin, IntPtr hwnd)
        {
            this.hwnd = hwnd;
        }

        public void Start()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "WaitAnimation" };
            thread.Start();
        }

        private void Run()
        {
            // The window is only drawn on, never changed, so painting from this thread is safe
            // while the owner thread is busy.
            while (!stop.WaitOne(FrameMilliseconds))
            {
                try
                {
                    using (var g = Graphics.FromHwnd(hwnd))
                    {
                        var bounds = Rectangle.Round(g.VisibleClipBounds);
                        var rect = new Rectangle(bounds.X + (bounds.Width - Size) / 2,
                            bounds.Y + (bounds.Height - Size) / 2, Size, Size);
                        g.FillRectangle(SystemBrushes.Control, rect);
                        animation.Paint(g, rect);
                    }
                }
                catch (Exception)
                {
                    // The window may be closing; the animation is decoration only.
                    return;
                }
                animation.Step();
            }
        }

        public void Dispose()
        {
            stop.Set();
            thread?.Join();
            stop.Dispose();
            // The painted square is not part of the window's own content, so it is repainted.
            Control.FromHandle(hwnd)?.Invalidate(true);
        }
    }
}
