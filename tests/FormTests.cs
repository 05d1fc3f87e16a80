/*
 * Shows a WelveVoForm and a plain borderless form carrying a WelveVoTitleBar, then drives both
 * with the mouse messages from Ui. The themed form is checked for painting, for the order and
 * place of its head buttons and for MainColor spreading to those buttons and the head. It is also
 * checked for the switches that disable buttons and for closing. The title bar is checked for
 * moving its form, for resizing it from the right and bottom edges and for closing it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WelveVo.Tests
{
    public class FormTests
    {
        [Fact]
        public void ThemedFormShowsItsTitleColourAndButtons()
        {
            WelveVoForm form = new WelveVoForm { Text = "Ventas", Size = new Size(400, 300) };
            int paints = 0;
            form.Paint += (s, e) => paints++;
            form.Show();
            // Pumping lets the shown form run its first paint before the count is read.
            Ui.Pump(200);
            Assert.True(paints > 0);
            // The head's controls, from the front: title, close, maximize, minimize.
            Label title = form.Controls.OfType<Label>().Single();
            Button[] buttons = form.Controls.OfType<Button>().ToArray();
            Assert.Equal("Ventas", title.Text);
            // On a 400-wide form the close button sits at 400 − 40 = 360, and each next button 40
            // pixels further left.
            Assert.Equal(new[] { 360, 320, 280 }, buttons.Select(b => b.Left));
            Assert.All(buttons, b => Assert.NotNull(b.BackgroundImage));

            form.MainColor = Color.FromArgb(200, 30, 40);
            Ui.Pump(100);
            // A new MainColor reaches the head buttons' BackColor as well as the painted head.
            Assert.All(buttons, b => Assert.Equal(Color.FromArgb(200, 30, 40), b.BackColor));
            using (Bitmap bmp = Ui.Snap(form))
            {
                // (200, 20) lies in the head and (200, 150) in the body, which stays white.
                Assert.True(Ui.Same(Color.FromArgb(200, 30, 40), bmp.GetPixel(200, 20)));
                Assert.True(Ui.Same(Color.White, bmp.GetPixel(200, 150)));
            }

            form.FormMaximize = false;
            form.FormMinimize = false;
            Assert.False(buttons[1].Enabled);
            Assert.False(buttons[2].Enabled);
            // Each switch drives its own button's Enabled, both off and back on.
            form.FormMinimize = true;
            Assert.True(buttons[2].Enabled);

            Ui.Click(buttons[0]);
            Ui.Pump(100);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TitleBarDragsResizesAndClosesItsForm()
        {
            Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(400, 300) };
            WelveVoTitleBar bar = new WelveVoTitleBar { Text = "Inventario", FormMoveable = true, FormResize = true };
            form.Controls.Add(bar);
            form.Show();
            Ui.Pump(200);
            Assert.Equal("Inventario", bar.Controls.OfType<Label>().Single().Text);

            Ui.Drag(bar, new Point(150, 10), new Point(180, 30));
            Ui.Pump(100);
            // The press at (150, 10) and the release at (180, 30) move the form by (30, 20) from
            // (100, 100).
            Assert.Equal(new Point(130, 120), form.Location);

            // Pressing 4 pixels inside the right edge and moving 20 to the right widens the form
            // by exactly 20.
            Ui.Drag(form, new Point(396, 150), new Point(416, 150));
            Assert.Equal(new Size(420, 300), form.Size);
            // The same drag near the bottom edge adds its 10 pixels to the height only.
            Ui.Drag(form, new Point(200, 296), new Point(200, 306));
            Assert.Equal(new Size(420, 310), form.Size);

            // The bar's buttons, in the order added: close, minimize, maximize.
            Ui.Click(bar.Controls[0]);
            Ui.Pump(100);
            Assert.True(form.IsDisposed);
        }
    }
}
