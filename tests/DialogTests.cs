/*
 * Exercises the modal message dialogs and the splash animation on real forms. ctMessage.Show and
 * ctMessageC.Show block until their dialog closes, so each dialog test first arms Ui.OnDialog. Its
 * timer finds the modal form from inside that blocking loop and reads or clicks the form's
 * controls. The returned check then confirms that the act closed the dialog. The splash test
 * instead pumps the message loop itself until the main form raises Shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WelveVo.Tests
{
    public class DialogTests
    {
        [Fact]
        public void MessageShowsItsTipoAndClosesOnTheButtonOrTheX()
        {
            string button = null;
            Color head = Color.Empty;
            Image picture = null;
            Func<bool> leftOpen = Ui.OnDialog(f =>
            {
                WelveVoButtonRound btn = f.Controls.OfType<WelveVoButtonRound>().Single();
                Panel panel = f.Controls.OfType<Panel>().Single();
                button = btn.Text;
                head = panel.BackColor;
                picture = panel.Controls.OfType<PictureBox>().Single().Image;
                // The click comes after every read, because it closes the form whose controls are
                // being read.
                btn.PerformClick();
            });
            // With true the dialog shows ACEPTAR and one head colour; the call with false below
            // shows CERRAR and another.
            ctMessage.Show("Guardado", true);
            Assert.False(leftOpen());
            Assert.Equal("ACEPTAR", button);
            Assert.Equal(Color.FromArgb(42, 121, 191), head);
            Assert.NotNull(picture);

            leftOpen = Ui.OnDialog(f =>
            {
                button = f.Controls.OfType<WelveVoButtonRound>().Single().Text;
                head = f.Controls.OfType<Panel>().Single().BackColor;
                // Closes through the control named lkbCerrar instead of the button, pressing at
                // (4, 8) inside it.
                Ui.Click(f.Controls.Find("lkbCerrar", true).Single(), 4, 8);
            });
            ctMessage.Show("Error", false);
            Assert.False(leftOpen());
            Assert.Equal("CERRAR", button);
            Assert.Equal(Color.FromArgb(233, 83, 80), head);
        }

        [Fact]
        public void ConfirmAnswersYesOrNo()
        {
            // Find with false searches only the dialog's direct children for panelBotones; the SÍ
            // button inside it is picked by its text.
            Func<bool> leftOpen = Ui.OnDialog(f => f.Controls.Find("panelBotones", false).Single().Controls.OfType<WelveVoButtonRound>().Single(b => b.Text == "SÍ").PerformClick());
            Assert.Equal(DialogResult.Yes, ctMessageC.Show("¿Seguro?"));
            Assert.False(leftOpen());

            leftOpen = Ui.OnDialog(f => f.Controls.Find("panelBotones", false).Single().Controls.OfType<WelveVoButtonRound>().Single(b => b.Text == "NO").PerformClick());
            // The overload taking a colour and a flag still returns the clicked button's
            // DialogResult.
            Assert.Equal(DialogResult.No, ctMessageC.Show("¿Seguro?", Color.Green, true));
            Assert.False(leftOpen());
        }

        [Fact]
        public void SplashCyclesItsColourThenShowsTheMainForm()
        {
            Form splash = new Form();
            Form main = new Form();
            int ticks = 0;
            Color first = Color.Empty;
            // Records the colour of the first BackColorChanged only, while counting every change.
            splash.BackColorChanged += (s, e) => { if (ticks++ == 0) first = splash.BackColor; };
            bool shown = false;
            main.Shown += (s, e) => shown = true;
            splash.Show();

            ctAnimation.Splash(splash, main, 1, Color.FromArgb(100, 255, 60));
            // Waits up to ten seconds for main's Shown, pumping messages so the animation's ticks
            // can run.
            Ui.Pump(10000, () => shown);

            Assert.True(shown);
            Assert.Equal(35, ticks);
            // Red and blue climb, green starts at 255 and turns back.
            Assert.Equal(Color.FromArgb(101, 254, 61), first);
            // After 35 steps of one each from (100, 255, 60): 100 + 35 = 135, 255 − 35 = 220, 60 +
            // 35 = 95.
            Assert.Equal(Color.FromArgb(135, 220, 95), splash.BackColor);
            Assert.True(splash.IsDisposed);
            // Closes main through Invoke so the call runs on the thread that owns the form.
            main.Invoke((Action)main.Close);
        }
    }
}
