/*
 * Draws a tab control entirely by hand: each paint renders every tab title and the selected tab's
 * underline into an off-screen bitmap, then copies that bitmap onto the control. The colour
 * properties only store a value and request a repaint, and the painting code reads those fields
 * directly. The tab strip is forced to the top because the underline's vertical position is
 * derived from the tab height alone.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelveVo
{
    [Description("Muestra una colección de pestaña que contiene controles.")]
    public class WelveVoTabcontrol : TabControl
    {
        private int W;
        private int H;
        private Color _BaseColor = Color.FromArgb(45, 47, 49);
        private Color _ActiveColor = Color.FromArgb(0, 122, 204);
        private Brush _active = SystemBrushes.InactiveCaption;
        private Brush _unactive;
        private Color textActiveColor = Color.White;
        private Color textInactiveColor = SystemColors.InactiveCaption;

        protected Graphics G;

        protected Bitmap B;

        /// <summary>
        /// Alignment is reset to Top every time the handle is created, so OnPaint can always place
        /// the underline at the bottom of a top-row tab.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            this.Alignment = System.Windows.Forms.TabAlignment.Top;
        }

        /// <summary>
        /// The whole bitmap is cleared to this colour, so it shows wherever tab pages do not cover
        /// the control.
        /// </summary>
        [Description("Establece el color del borde. | Set color of the border."), Category("Custom")]
        public Color BorderColor
        {
            get
            {
                return _BaseColor;
            }
            set
            {
                _BaseColor = value;
                // Refresh repaints at once, while the other colour setters only invalidate and
                // wait for the next paint.
                Refresh();
            }
        }

        [Description("Establece el color de la pestaña seleccionada. | Set color of the selected tab."), Category("Custom")]
        public Color TabActiveColor
        {
            get
            {
                return _ActiveColor;
            }
            set
            {
                _ActiveColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// OnPaint writes the selected tab's title in this colour.
        /// </summary>
        [Description("Establece el color del texto de la pestaña activa. | Set color of the text of the active tab."), Category("Custom")]
        public Color TextActiveColor
        {
            get
            {
                return textActiveColor;
            }
            set
            {
                textActiveColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// OnPaint writes every unselected title in this colour.
        /// </summary>
        [Description("Establece el color del texto de las pestaña inactivas. | Set color of the text of the inactive tabs."), Category("Custom")]
        public Color TextInactiveColor
        {
            get
            {
                return textInactiveColor;
            }
            set
            {
                textInactiveColor = value;
                Invalidate();
            }
        }

        private System.ComponentModel.IContainer components = null;
        public WelveVoTabcontrol()
        {
            InitializeComponent();
            // UserPaint hands all drawing to OnPaint; Fixed size mode makes ItemSize apply to
            // every tab.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            this.BackColor = Color.FromArgb(60, 70, 73);
            this.Font = new Font("Segoe UI", 9.75f);
            this.SizeMode = TabSizeMode.Fixed;
            this.ItemSize = new Size(140, 40);
            this.Size = new Size(285, 140);
        }

        /// <summary>
        /// A new bitmap and Graphics are created for each paint and disposed at its end, so nothing
        /// is kept between paints.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            B = new Bitmap(this.Width, this.Height);

            G = Graphics.FromImage(B);
            G.SmoothingMode = SmoothingMode.HighQuality;

            W = this.Width - 1;
            H = this.Height - 1;

            G.PixelOffsetMode = PixelOffsetMode.HighQuality;
            G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            G.Clear(_BaseColor);

            for (int i = 0; i <= this.TabCount - 1; i++)
            {
                Rectangle TabRange = new Rectangle(new Point(this.GetTabRect(i).Location.X + 2, this.GetTabRect(i).Location.Y), new Size(this.GetTabRect(i).Width, this.GetTabRect(i).Height));
                Rectangle TabBarRange = new Rectangle(TabRange.Location, new Size(TabRange.Width, TabRange.Height));
                // For a 140 by 40 tab starting at X 2, TabRange starts at X 4 and the bar covers X
                // 29 to 119, Y 40 to 45. Y is the tab height rather than the tab's Y, which fits
                // only a top tab row.
                Rectangle TabIndicatorRange = new Rectangle(new Point(TabRange.Location.X + 25, TabRange.Size.Height), new Size(TabRange.Width - 50, 5));

                if (i == this.SelectedIndex)
                {
                    using (SolidBrush Brush = new SolidBrush(_ActiveColor)) G.FillRectangle(Brush, TabIndicatorRange);
                    using (SolidBrush Brush = new SolidBrush(textActiveColor))
                    using (StringFormat Format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
                        G.DrawString(this.TabPages[i].Text, this.Font, Brush, TabBarRange, Format);
                }
                else
                {
                    using (SolidBrush Brush = new SolidBrush(textInactiveColor))
                    using (StringFormat Format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
                        G.DrawString(this.TabPages[i].Text, this.Font, Brush, TabBarRange, Format);
                }
            }

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImageUnscaled(B, 0, 0);
            // Base painting runs after the bitmap is drawn, so Paint handlers draw on top of it.
            base.OnPaint(e);
            G.Dispose();
            B.Dispose();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Disposes the container that InitializeComponent creates, then lets the base class
        /// release the handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
