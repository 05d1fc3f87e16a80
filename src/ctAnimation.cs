/*
 * Runs a splash sequence using static shared state. Splash stores the splash and main forms, seeds
 * a starting colour (random or given) and starts a 20 ms WinForms timer. Each tick shifts the
 * splash form's background colour. After seconds * 35 ticks the timer stops, the splash form
 * closes, and the main form is shown modally on a new STA thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace WelveVo
{
    
    public class ctAnimation

    {
        static Form splashForm;
        static Form mainForm;
        static System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        static int count = 0;
        static int r, g, b, segundos = 0, opr = 1, opg = 1, opb = 1;
        static Thread NuevoHilo;
        public static void Splash(Form splash, Form main, int seconds)
        {
            splashForm = splash;
            mainForm = main;

            timer1.Interval = 20;
            timer1.Tick += timer1_Tick;

            segundos = seconds;

            Random R = new Random();
            r = R.Next(0, 255);
            g = R.Next(0, 255);
            b = R.Next(0, 255);
            timer1.Start();
        }
        public static void Splash(Form splash, Form main, int seconds, Color color)
        {
            splashForm = splash;
            mainForm = main;

            timer1.Interval = 20;
            timer1.Tick += timer1_Tick;

            segundos = seconds;
            r = color.R;
            g = color.G;
            b = color.B;

            timer1.Start();
        }
        private static void timer1_Tick(object sender, EventArgs e)
        {
            // Each channel moves one step per tick and turns back at 255 and at its lower turn
            // point (50 for red and blue, 65 for green). A channel that starts at 255 therefore
            // counts down first; with seconds 3 the loop runs 105 ticks.
            if (count < (segundos * 35))
            {
                if (r == 50)
                {
                    opr = 1;
                }
                else if (r == 255)
                {
                    opr = -1;
                }
                if (g == 65)
                {
                    opg = 1;
                }
                else if (g == 255)
                {
                    opg = -1;
                }
                if (b == 50)
                {
                    opb = 1;
                }
                else if (b == 255)
                {
                    opb = -1;
                }
                r += opr;
                g += opg;
                b += opb;
                splashForm.BackColor = Color.FromArgb(r, g, b);
                count++;
            }
            else
            {
                timer1.Stop();
                // Detached and reset so that a later Splash runs its full count with one handler.
                timer1.Tick -= timer1_Tick;
                count = 0;
                NuevoHilo = new Thread(new ThreadStart(RunPrincipal));
                splashForm.Close();
                // The new thread is marked STA before it starts, which Windows Forms requires for
                // the dialog's message loop.
                NuevoHilo.SetApartmentState(ApartmentState.STA);
                NuevoHilo.Start();
            }
        }
        static void RunPrincipal()
        {
            mainForm.ShowDialog();
        }
    }
}
