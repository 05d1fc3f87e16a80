using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not for several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelveVo.Tests
{
    /// <summary>
    /// Drives real forms: runs the message loop, hands a control the window messages that a
    /// pointer or a key would send, and reads what a control paints.
    /// </summary>
    static class Ui
    {
        public const int WM_CHAR = 0x102, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;

        /// <summary>Runs the message loop until done holds or ms milliseconds pass.</summary>
        public static void Pump(int ms, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        /// <summary>Shows a form holding the controls and lets it paint.</summary>
        public static Form Host(params Control[] controls)
        {
            Form form = new Form { Size = new Size(500, 400), BackColor = Color.White };
            form.Controls.AddRange(controls);
            form.Show();
            Pump(200);
            return form;
        }

        public static void Send(Control c, int msg, int wParam, int x = 0, int y = 0)
        {
            Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)((y << 16) | (x & 0xffff)));
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { m });
        }

        public static void Click(Control c, int x = 5, int y = 5)
        {
            Send(c, WM_LBUTTONDOWN, 1, x, y);
            Send(c, WM_LBUTTONUP, 0, x, y);
        }

        /// <summary>Left-button press at from, a move to to and the release there.</summary>
        public static void Drag(Control c, Point from, Point to)
        {
            Send(c, WM_MOUSEMOVE, 0, from.X, from.Y);
            Send(c, WM_LBUTTONDOWN, 1, from.X, from.Y);
            Send(c, WM_MOUSEMOVE, 1, to.X, to.Y);
            Send(c, WM_LBUTTONUP, 0, to.X, to.Y);
        }

        public static Bitmap Snap(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        /// <summary>Counts the pixels of area that match.</summary>
        public static int Count(Bitmap bmp, Rectangle area, Func<Color, bool> match)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (match(bmp.GetPixel(x, y))) n++;
            return n;
        }

        public static bool Same(Color a, Color b)
        {
            return a.R == b.R && a.G == b.G && a.B == b.B;
        }

        /// <summary>
        /// Runs act on the next modal dialog once it shows. The returned check stops watching and
        /// tells whether act left the dialog open; such a dialog is closed after a second so that
        /// the test fails instead of hanging.
        /// </summary>
        public static Func<bool> OnDialog(Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            Form seen = null;
            bool leftOpen = false;
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                if (seen == null)
                {
                    seen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (seen != null) act(seen);
                }
                else if (!seen.IsDisposed && seen.Visible && ++ticks > 20)
                {
                    leftOpen = true;
                    seen.Close();
                }
            };
            timer.Start();
            return () => { timer.Dispose(); return seen == null || leftOpen; };
        }
    }
}
