/*
 * Draws a single straight line in MainColor at LineWeight pixels. A horizontal line runs through
 * the middle of the control's height and a vertical one through the middle of its width. Every
 * property setter invalidates, and OnPaint renders into an off-screen bitmap before copying it to
 * the screen. Painting also recomputes the cap on LineWeight from the current size, so the cap
 * only changes once a paint has run. Pointer enter, leave, press and release events keep a
 * hover/press state and request a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelveVo
{
	[Description("Línea que sirve para separar grupos de controles.")]
	public class WelveVoSeparator : Control
	{
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            State = MouseState.Down;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            State = MouseState.Over;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            State = MouseState.Over;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            State = MouseState.None;
            Invalidate();
        }


        #region Declarations
        /// <summary>
        /// Moves between None, Over and Down as the pointer enters, presses, releases and leaves,
        /// and every change requests a repaint.
        /// </summary>
        MouseState State = MouseState.None;
		public enum MouseState : int
		{
			None = 0,
			Over = 1,
			Down = 2
		}


		#endregion

		#region Properties

		private bool _Horizontal = true;
		[Category("Custom"), Description("Establece la orientación del Separator. | Set the orientation of the Separator ")]
		public bool Horizontal {
			get { return _Horizontal; }
			set {
				_Horizontal = value;
				Invalidate();
			}
		}


		[Browsable(false)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}

		/// <summary>
		/// Upper limit for LineWeight. It is 23 until the first paint, and afterwards it is the
		/// control's Height when horizontal or its Width when vertical.
		/// </summary>
		int maxweight = 23;

		[Browsable(false)]
		public override Color BackColor {
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(false)]
		public override Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		Color colorpick = Color.FromArgb(0, 122, 204);

		[Category("Custom"), Description("Establece el Color del Separator. | Set color of the Separator. ")]
		public Color MainColor {
			get { return colorpick; }
			set {
				colorpick = value;
				Invalidate();
			}
		}

		int lineweight = 1;
		[Category("Custom"), Description("Establece el grosor del control. | Set thickness of the Separator. ")]
		public int LineWeight {
			get { return lineweight; }
			// Values above the cap are stored as the cap, so on a 4-pixel-high horizontal
			// separator that has been painted, setting 10 stores 4. Zero and negative values are
			// kept as given.
			set {
				if (value > maxweight)
				{
					lineweight = maxweight;
					Invalidate();
				}
				else
				{
					lineweight = value;
					Invalidate();
				}
			}
		}

		#endregion

		#region Builder
		public WelveVoSeparator()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.FixedHeight | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			ForeColor = Color.FromArgb(205, 205, 205);
			Height = 4;
			DoubleBuffered = true;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Bitmap bmp = new Bitmap(Width, Height);
			Graphics G = Graphics.FromImage(bmp);
			base.OnPaint(e);

			G.Clear(BackColor);
			G.SmoothingMode = SmoothingMode.HighQuality;

			if (_Horizontal)
			{
				// With the default Height of 4 the line runs along y = 2, centred in the control.
				using (SolidBrush Brush = new SolidBrush(colorpick))
				using (Pen Line = new System.Drawing.Pen(Brush, lineweight))
					G.DrawLine(Line, 0, Height / 2, Width, Height / 2);
			}
			else
			{
				using (SolidBrush Brush = new SolidBrush(colorpick))
				using (Pen Line = new System.Drawing.Pen(Brush, lineweight))
					G.DrawLine(Line, Width / 2, 0, Width / 2, Height);
			}

			using (Bitmap Copy = bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), bmp.PixelFormat))
				e.Graphics.DrawImage(Copy, 0, 0);
			G.Dispose();
			bmp.Dispose();

			if (_Horizontal)
			{
				maxweight = Height;
			}
			else
			{
				maxweight = Width;
			}
		}
		#endregion
	}

}
