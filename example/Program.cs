/*
 * Example host: a borderless splash with a title bar runs the library's splash, which then opens
 * a themed form holding one of each control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelveVo;

namespace WelveVo.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // A borderless 400 × 250 form centred on the screen; Application.Run keeps the message
            // loop on this form.
            Form splash = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(400, 250), StartPosition = FormStartPosition.CenterScreen };
            // FormMoveable lets the splash be dragged by its title bar.
            splash.Controls.Add(new WelveVoTitleBar { Text = "WelveVo", FormMoveable = true });
            // Built before the splash shows, so that the finished form can be handed to the
            // animation.
            WelveVoForm main = BuildMain();
            // Started from Load, so the animation begins as the splash is shown; Splash cycles the
            // splash colour, then shows main and disposes the splash.
            splash.Load += (s, e) => ctAnimation.Splash(splash, main, 3);
            Application.Run(splash);
        }

        static WelveVoForm BuildMain()
        {
            // Text becomes the head's title label.
            WelveVoForm form = new WelveVoForm { Text = "WelveVo", Size = new Size(640, 560) };

            WelveVoTextBoxRound text = new WelveVoTextBoxRound { PlaceHolder = "Escriba un mensaje", Location = new Point(20, 60), Width = 200 };
            WelveVoCombo combo = new WelveVoCombo { Location = new Point(240, 62), Width = 160 };
            combo.Items.AddRange(new object[] { "Uno", "Dos", "Tres" });
            // Set after the items exist, because an index past the items leaves the selection
            // unchanged.
            combo.StartIndex = 0;

            WelveVoProgressBar progress = new WelveVoProgressBar { Location = new Point(20, 150), Size = new Size(380, 12), ValueMax = 100 };
            // Both bars use 100 as their maximum, so the track value carries straight over to the
            // progress bar.
            WelveVoTrackBar track = new WelveVoTrackBar { Location = new Point(20, 100), Size = new Size(380, 41), ValueMaximum = 100 };
            track.ValueChanged += () =>
            {
                progress.Value = track.Value;
                // A fresh colour from the same blue on each change, so the brightness always
                // applies to the base colour.
                MBColor colour = new MBColor(Color.FromArgb(0, 122, 204));
                colour.SetBrightness(track.Value);
                form.MainColor = colour.GetColor();
            };
            // Set after the handler is attached, so a ValueChanged raised here already reaches the
            // progress bar and the form colour.
            track.Value = 80;

            WelveVoSeparator separator = new WelveVoSeparator { Location = new Point(20, 175), Width = 600 };

            WelveVoTabcontrol tabs = new WelveVoTabcontrol { Location = new Point(20, 190), Size = new Size(380, 160) };
            tabs.TabPages.Add("General");
            tabs.TabPages.Add("Opciones");

            // ColumnCount creates the two columns that the header texts and the two-value rows
            // below rely on.
            WelveVoGridView grid = new WelveVoGridView { Location = new Point(20, 360), Size = new Size(380, 150), ColumnCount = 2 };
            grid.Columns[0].HeaderText = "Producto";
            grid.Columns[1].HeaderText = "Precio";
            grid.Rows.Add("Café", "2,50");
            grid.Rows.Add("Té", "1,80");
            grid.Rows.Add("Zumo", "3,10");

            Bitmap image = new Bitmap(120, 120);
            // A plain 120 × 120 bitmap filled with one colour; the Graphics is disposed once it
            // has cleared the bitmap.
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.SteelBlue);
            // BorderWeight 3 is below the 120 height; a weight above the height falls back to 1.
            WelveVoPictureCircular picture = new WelveVoPictureCircular { Location = new Point(440, 60), Size = new Size(120, 120), Image = image, BorderWeight = 3 };

            // Strong on a button 35 high rounds the corners by (35 − 1) / 2 = 17 pixels, giving
            // round ends; Medium below rounds them by (35 − 1) / 4 = 8.
            WelveVoButtonRound message = new WelveVoButtonRound { Text = "Mensaje", Location = new Point(440, 220), Size = new Size(150, 35), Radius = WelveVoButtonRound.Radius_Type.Strong, ForeColor = Color.White };
            message.Click += (s, e) => ctMessage.Show(text.Text);
            WelveVoButtonRound confirm = new WelveVoButtonRound { Text = "Confirmar", Location = new Point(440, 270), Size = new Size(150, 35), Radius = WelveVoButtonRound.Radius_Type.Medium, ForeColor = Color.White };
            // The confirm dialog's DialogResult, Yes or No, is written into the text box as text.
            confirm.Click += (s, e) => text.Text = ctMessageC.Show("¿Continuar?").ToString();

            form.Controls.AddRange(new Control[] { text, combo, track, progress, separator, tabs, grid, picture, message, confirm });
            return form;
        }
    }
}
