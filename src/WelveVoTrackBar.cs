/*
 * Implements a horizontal slider made of three parts: a rounded groove in a vertical
 * ColorX-to-ColorY gradient, a ProgressColor fill from the left edge up to the knob, and a white
 * circular knob. Value is kept between 0 and ValueMaximum and raises ValueChanged on each
 * assignment. Pressing within the knob's column sets a drag flag. While the flag is set, mouse
 * moves map the pointer's X position to a value, and releasing the button or leaving the control
 * ends the drag. Painting, hit testing and dragging all use the same inner bar rectangle, inset 10
 * pixels from the left and top.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace WelveVo
{
    [Description("Permite al usuario elegir entre un rango de valores, desplazándose por una pequeña barra.")]
    public class WelveVoTrackBar : Control
    {
		private Color colorprogress = Color.FromArgb(0, 122, 204);
        [Category("Custom"), Description("Establece el Color del progreso. | Set color of the progress. ")]
        public Color ProgressColor {
            get { return colorprogress; }
            set {
                colorprogress = value;
                Invalidate();
            }
        }
        private Color colorx = Color.FromArgb(70, 70, 80);

		[Category("Custom"), Description("Establece el primer Color del tramo faltante progreso. | Set the first color of the bar missing of the progress.")]
		public Color ColorX {
            get { return colorx; }
            set {
                colorx = value;
                Invalidate();
            }
        }
        private Color colory = Color.FromArgb(100, 100, 110);
        [Category("Custom"), Description("Establece el segundo Color del tramo faltante progreso. | Set the second color of the bar missing of the progress.")]
        public Color ColorY {
            get { return colory; }
            set {
                colory = value;
                Invalidate();
            }
        }
        private int _Maximum = 10;

        [Category("Custom"), Description("Establece el Valor máximo del progreso. | Set Max Value of the progress. ")]
        public int ValueMaximum {
            get { return _Maximum; }
            set {
                // Only positive maximums are stored. The current value is pulled down whenever it
                // exceeds the new maximum, so lowering 10 to 4 with Value 7 sets Value to 4.
                if (value > 0)
                    _Maximum = value;
                if ((_Maximum < _Value))
                    _Value = _Maximum;
                Invalidate();
            }
        }

        private int _Value = 0;

		public delegate void ValueChangedEventHandler();
        public event ValueChangedEventHandler ValueChanged;
        [Category("Custom"), Description("Establece el Valor del progreso. | Set Value of the progress. ")]
        public int Value {
            get { return _Value; }
            set {
                // Out-of-range input is clamped: -3 becomes 0, and 15 with maximum 10 becomes 10.
                // ValueChanged fires after the repaint request even when the value is unchanged.
                if (value < 0)
                {
                    _Value = 0;
                }
                if (value > _Maximum)
                {
                    _Value = _Maximum;
                }

                if (value >= 0 & value <= _Maximum)
                {
                    _Value = value;
                }
                Invalidate();
                if (ValueChanged != null)
                {
                    ValueChanged();
                }
            }
        }

		bool CaptureM = false; // Atrapa el mouse para permitir el deslizamiento de la perrilla
        Rectangle Bar;
		Size Track = new Size(20, 20); // Tamaño de la perilla o pequeña bolita (Track)

		#region "Builder"
		public WelveVoTrackBar()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            base.BackColor = Color.Transparent;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics G = e.Graphics; // Recoger información, que viene a modo de paquete de datos
            // Inner bar: on a 221 x 41 control it starts at x 10 and is 200 wide. Value /
            // ValueMaximum scales that width to place the knob.
            Bar = new Rectangle(10, 10, Width - 21, Height - 21);
            G.SmoothingMode = SmoothingMode.AntiAlias;// El margen entre los cambios de color debe estar definido...
            // Clears to the parent's colour rather than Transparent, so the control needs a Parent
            // when it paints.
            G.Clear(Parent.BackColor); // ... por AntiAlias

            // Se dibuja el color de fondo
            LinearGradientBrush LGB = new LinearGradientBrush(new Point(0, (Convert.ToInt32(Height / 2.0 - 4))), new Point(0, (Convert.ToInt32(Height / 2.0 + 4))), ColorX, ColorY);
            Pen p = new Pen(ColorY);
            // The groove is 8 pixels high and centred vertically. Convert.ToInt32 rounds halves to
            // even, so with Height 41, 41/2.0 - 4 = 16.5 becomes 16.
            using (GraphicsPath Groove = DesignFunctions.RoundRect(0, (Convert.ToInt32(Height / 2.0 - 4)), Width - 1, 8, 3))
            {
                G.FillPath(LGB, Groove);
                G.DrawPath(p, Groove);
            }
            LGB.Dispose();
            p.Dispose();

            // Fill width is the knob offset plus half the knob width, which ends the fill near the
            // knob centre. For Value 5 of 10 on a 200-pixel bar that is 100 + 10 = 110 pixels from
            // x = 1.
            using (LinearGradientBrush Fill = new LinearGradientBrush(new Point(1, (Convert.ToInt32(Height / 2.0 - 2))), new Point(1, (Convert.ToInt32(Height / 2.0 + 2))), ProgressColor, ProgressColor))
            using (GraphicsPath Progress = DesignFunctions.RoundRect(1, Convert.ToInt32(Height / 2.0 - 4), Convert.ToInt32(Bar.Width * ((double)Value / ValueMaximum)) + Convert.ToInt32(Track.Width / 2.0), 8, 3))
            {
                G.FillPath(Fill, Progress);

                G.SetClip(Progress);
            }
            G.SetClip(new Rectangle(0, 0, Width, Height));

            // Se dibuja el track (la bolita)
            G.FillEllipse(Brushes.White, Bar.X + Convert.ToInt32(Bar.Width * ((double)Value / ValueMaximum)) - Convert.ToInt32(Track.Width / 2.0) + 1, Bar.Y + Convert.ToInt32(Bar.Height / 2.0) - Convert.ToInt32(Track.Height / 2.0) + 1, Track.Width - 2, Track.Height - 2);
            using (Pen Outline = DesignFunctions.ToPen(50, Color.Black))
                G.DrawEllipse(Outline, Bar.X + Convert.ToInt32(Bar.Width * ((double)Value / ValueMaximum)) - Convert.ToInt32(Track.Width / 2.0) + 1, Bar.Y + Convert.ToInt32(Bar.Height / 2.0) - Convert.ToInt32(Track.Height / 2.0) + 1, Track.Width - 2, Track.Height - 2);


        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.BackColor = Color.Transparent;
            base.OnHandleCreated(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            Rectangle Cursor = new Rectangle(new Point(e.Location.X, e.Location.Y), new Size(1, 1));
            Rectangle Bar = new Rectangle(10, 10, Width - 21, Height - 21);

            // The hit area is a Track.Width-wide column spanning the full control height around
            // the knob, for example x 100 to 120 for Value 5 of 10. Only a press inside it starts
            // a drag.
            if (new Rectangle(new Point(Bar.X + Convert.ToInt32(Bar.Width * ((double)Value / ValueMaximum)) - Convert.ToInt32(Track.Width / 2.0), 0), new Size(Track.Width, Height)).IntersectsWith(Cursor))
                CaptureM = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CaptureM = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (CaptureM)
            {
                Point MousePos = new Point(e.X, e.Y);
                Rectangle Bar = new Rectangle(10, 10, Width - 21, Height - 21);
                // Maps pointer X back to a value: X 110 gives 10 * (100 / 200) = 5. Positions
                // beyond either end of the bar produce out-of-range numbers, which the Value
                // setter clamps.
                this.Value = Convert.ToInt32(ValueMaximum * ((double)(MousePos.X - Bar.X) / Bar.Width));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            CaptureM = false;
        }
        #endregion
    }
}
