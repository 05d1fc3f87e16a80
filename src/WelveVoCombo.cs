/*
 * Provides an owner-drawn, drop-down-only combo box and a static helper that builds
 * rounded-rectangle paths and layered outlines. OnPaint draws the closed box off-screen: a white
 * rounded fill, a border whose colour comes from BorderType, a small down arrow, and the current
 * text. List rows go through OnDrawItem, whose base call raises DrawItem, so ReplaceItem then
 * repaints the same row. Both row painters fill the selected row with ItemColor and write its text
 * in white. ItemColor and BorderType only store state and call Invalidate, so the change shows on
 * the next paint.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelveVo
{
    [Description("Permite al usuario selecionar una opción de una lista desplegable.")]
    public class WelveVoCombo : System.Windows.Forms.ComboBox
    {
        #region " Propiedades "

        /// <summary>
        /// The stored value is kept even when the list cannot select it, so the getter may return
        /// an index that is not the current selection.
        /// </summary>
        public int StartIndex
        {
            get { return _StartIndex; }
            set
            {
                _StartIndex = value;
                // SelectedIndex throws when the value is outside the list, for example 3 on an
                // empty list; the exception is swallowed and the selection stays as it was.
                try
                {
                    this.SelectedIndex = value;
                }
                catch
                {
                }
                this.Invalidate();
            }

        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // Row height follows the font size, rounded to an integer, plus 16 pixels; the
                // constructor's 9-point font gives 9 + 16 = 25.
                ItemHeight = Convert.ToInt32(Font.Size) + 16;
                this.Update();
                this.Invalidate();
            }

        }
        [Description("Establece el color del Item seleccionado. | Set the color Selected Item."), Category("Custom")]
        public Color ItemColor
        {
            get { return _highlightColor; }
            set
            {
                _highlightColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Holds the outline colour that OnPaint uses for the outer rounded border; only the
        /// BorderType setter changes it.
        /// </summary>
        private Color ColorBorder = Color.FromArgb(204, 204, 204);

        public enum Border_Type
        {
            Normal = 0,
            Medium = 1,
            Strong = 2
        }

        [Description("Establece el Tipo de Borde. | Set Border Type."), Category("Custom"), DefaultValue(typeof(Border_Type), "Normal"), Browsable(true)]
        public Border_Type BorderType
        {
            get { return _borderType; }
            set
            {
                // Returning early when the value is unchanged avoids an extra repaint; the field
                // starts at Normal, which matches the DefaultValue attribute.
                if (_borderType == value) return;
                _borderType = value;
                switch (_borderType)
                {
                    case Border_Type.Normal:
                        ColorBorder = Color.FromArgb(204, 204, 204);
                        break;

                    case Border_Type.Medium:
                        ColorBorder = Color.FromArgb(150, 150, 150);
                        break;

                    case Border_Type.Strong:
                        ColorBorder = Color.FromArgb(40, 40, 40);
                        break;

                    default:
                        ColorBorder = Color.FromArgb(204, 204, 204);
                        break;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// These members only pass through to the base values, but the Browsable(false) attributes
        /// hide them from the designer's property grid, where the constructor's settings would
        /// otherwise be open to editing.
        /// </summary>
        [Browsable(false)]
        public new Color BackColor{get{return base.BackColor;}set{base.BackColor = value;}}
        [Browsable(false)]
        public new DrawMode DrawMode{get{return base.DrawMode;}set{base.DrawMode = value;}}
        [Browsable(false)]
        public new ComboBoxStyle DropDownStyle
        {
            get { return base.DropDownStyle; }
            set { base.DropDownStyle = value; }
        }

        #endregion

        #region " Variables / Constructor "

        /// <summary>
        /// Field initial values: the start index and the blue highlight also used as a fixed layer
        /// in OnDrawItem.
        /// </summary>
        private int _StartIndex = 0;
        private Color _highlightColor = Color.FromArgb(0, 122, 204);
        private Border_Type _borderType = Border_Type.Normal;
        

        public WelveVoCombo()
        {
            InitializeComponent();
            DrawItem += new DrawItemEventHandler(ReplaceItem);
            // SupportsTransparentBackColor must be set before the next line, because WinForms
            // rejects a transparent BackColor unless that style is on.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // A DropDown combo hands BackColor on to its edit box, which refuses Transparent, so
            // the style is set first.
            DropDownStyle = ComboBoxStyle.DropDownList;
            BackColor = Color.Transparent;
            ForeColor = Color.Black;
            // Assigning Font runs the override above, which already sets ItemHeight to 25; the
            // following line sets the same value.
            Font = new Font("Segoe UI", 9);
            ItemHeight = 25;
            // OwnerDrawFixed is what makes the list raise OnDrawItem and DrawItem for each row at
            // the fixed ItemHeight.
            DrawMode = DrawMode.OwnerDrawFixed;
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Size = new Size(this.Width, 25);
        }

        public override Rectangle DisplayRectangle
        {
            get { return base.DisplayRectangle; }
        }
        /// <summary>
        /// Runs after OnDrawItem for every row with an index of 0 or more, painting over that row
        /// again and using GetItemText rather than ToString. An index of -1 would throw inside the
        /// try and be swallowed, but OnDrawItem returns before raising the event in that case.
        /// </summary>
        public void ReplaceItem(object sender, DrawItemEventArgs e)
        {

            e.DrawBackground();
            try
            {
                // Tests the Selected flag with a bit mask, because the state can combine several
                // flags such as Selected and Focus.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    using (SolidBrush Brush = new SolidBrush(_highlightColor)) e.Graphics.FillRectangle(Brush, e.Bounds);
                    using (StringFormat Format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near })
                        e.Graphics.DrawString(GetItemText(this.Items[e.Index]), e.Font, Brushes.White, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height), Format);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    using (SolidBrush Brush = new SolidBrush(ForeColor))
                    using (StringFormat Format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near })
                        e.Graphics.DrawString(GetItemText(this.Items[e.Index]), e.Font, Brush, new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height), Format);
                }
            }
            catch { }
            e.DrawFocusRectangle();
            // The closed box's row is drawn while the combo paints, so only list rows repaint it.
            if ((e.State & DrawItemState.ComboBoxEdit) == 0) this.Invalidate();
        }
        /// <summary>
        /// Fills the triangle formed by the first three points with Clr and outlines it with a
        /// one-pixel black pen.
        /// </summary>
        protected void DrawTriangle(Color Clr, Point FirstPoint, Point SecondPoint, Point ThirdPoint, Point FirstPoint2, Point SecondPoint2, Point ThirdPoint2, Graphics G)
        {
            List<Point> Points = new List<Point>();
            Points.Add(FirstPoint);
            Points.Add(SecondPoint);
            Points.Add(ThirdPoint);
            G.FillPolygon(new SolidBrush(Clr), Points.ToArray());
            G.DrawPolygon(new Pen(new SolidBrush(Color.FromArgb(0, 0, 0))), Points.ToArray());
        }
        #endregion

        
        /// <summary>
        /// Paints the whole closed control and is not affected by the list's row drawing.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Drawing goes into a bitmap the size of the control, which is then copied to the
            // screen in one call.
            Bitmap Image = new Bitmap(this.Width, this.Height);
            Graphics Graphic = Graphics.FromImage(Image);
            Graphic.SmoothingMode = SmoothingMode.HighQuality;
            Graphic.Clear(BackColor);

            using (LinearGradientBrush linearreactangle2 = new LinearGradientBrush(new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 2), Color.White, Color.White, 90F))
            using (GraphicsPath Path = Draw.RoundRecta(new Rectangle(System.Convert.ToInt32(linearreactangle2.Rectangle.X), System.Convert.ToInt32(linearreactangle2.Rectangle.Y), System.Convert.ToInt32(linearreactangle2.Rectangle.Width), System.Convert.ToInt32(linearreactangle2.Rectangle.Height)), 3))
                Graphic.FillPath(linearreactangle2, Path);
            using (LinearGradientBrush linearreactangle = new LinearGradientBrush(new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 3), Color.White, Color.White, 90F))
            using (Pen Line = new Pen(linearreactangle))
            using (GraphicsPath Path = Draw.RoundRecta(new System.Drawing.Rectangle(1, 1, (this.Width - 3), (this.Height - 4)), 3))
                Graphic.DrawPath(Line, Path);
            // The outer border uses the full client size less one pixel, because a one-pixel pen
            // with width w covers w + 1 pixels; this keeps the right and bottom edges visible.
            using (Pen Line = new System.Drawing.Pen(ColorBorder))
            using (GraphicsPath Path = Draw.RoundRecta(new System.Drawing.Rectangle(0, 0, (this.Width - 1), (this.Height - 1)), 3))
                Graphic.DrawPath(Line, Path);
            using (Pen Line = new System.Drawing.Pen(System.Drawing.Color.White))
            using (GraphicsPath Path = Draw.RoundRecta(new System.Drawing.Rectangle(1, 1, (this.Width - 3), this.Height - 3), 3))
                Graphic.DrawPath(Line, Path);
            // The arrow sits 16 pixels in from the right edge and is centred vertically. With a
            // 120 by 25 control, r is (104, 10, 9, 4), and the points are (104,10), (113,10) and
            // (108,14).
            Rectangle r = new System.Drawing.Rectangle(this.Width - 16, (this.Height / 2) - 2, 9, 4);
                List<Point> Points = new List<Point>();
                Points.Add(new Point(r.X, r.Y));
                Points.Add(new Point(r.X + r.Width, r.Y));
                Points.Add(new Point(r.X + r.Width / 2, r.Y + r.Height));
                Graphic.FillPolygon(System.Drawing.Brushes.Black, Points.ToArray());
              
            try
            {
                // The text is drawn only when the list has entries. Its box starts at x = 5 and is
                // 20 pixels narrower than the control, so it stops before the arrow.
                if (this.Items.Count > 0)
                {
                    using (SolidBrush Brush = new SolidBrush(ForeColor))
                    using (StringFormat Format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near })
                        Graphic.DrawString(this.Text, Font, Brush, new Rectangle(5, 0, this.Width - 20, this.Height), Format);
                }

            }
            catch { }
            using (Image Copy = Image.Clone(new System.Drawing.Rectangle(0, 0, Image.Width, Image.Height), Image.PixelFormat))
                e.Graphics.DrawImage(Copy, 0, 0);
            Graphic.Dispose();
            Image.Dispose();
            base.OnPaint(e);
        }
        /// <summary>
        /// Removes the entries one at a time from the front, and each removal shifts the remaining
        /// entries down to index 0.
        /// </summary>
        public void Clear()
        {
            while (Items.Count > 0) Items.RemoveAt(0);
        }
        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Rows with index -1 get only the default background, and the DrawItem event is not
            // raised for them.
            if (e.Index < 0) return;
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();
            bounds.X = e.Bounds.X;
            bounds.Y = e.Bounds.Y;
            // The text box is one pixel smaller than the row in each direction, while the fills
            // use the full row.
            bounds.Width = e.Bounds.Width - 1;
            bounds.Height = e.Bounds.Height - 1;

            StringFormat TextAlign = new StringFormat();
            TextAlign.Alignment = StringAlignment.Near;
            TextAlign.LineAlignment = StringAlignment.Center;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)

            {
                using (SolidBrush Brush = new SolidBrush(Color.FromArgb(235, 235, 235))) e.Graphics.FillRectangle(Brush, e.Bounds);
                using (SolidBrush Brush = new SolidBrush(Color.FromArgb(0, 122, 204))) e.Graphics.FillRectangle(Brush, e.Bounds);
                using (SolidBrush Brush = new SolidBrush(Color.FromArgb(50, this.ForeColor))) e.Graphics.FillRectangle(Brush, e.Bounds);
                // Of the four layered fills, this last one covers the others when ItemColor is
                // opaque. With a translucent ItemColor, the grey, blue and tinted layers
                // underneath show through it.
                using (SolidBrush Brush = new SolidBrush(_highlightColor)) e.Graphics.FillRectangle(Brush, e.Bounds);
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, Brushes.White, bounds, TextAlign);
            }
            else
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                using (SolidBrush Brush = new SolidBrush(ForeColor)) e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, Brush, bounds, TextAlign);
            }
            TextAlign.Dispose();
            // The base call raises DrawItem, which runs ReplaceItem on this same row after the
            // drawing above.
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Disposes the components container built in InitializeComponent before the base control
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }



    }



    internal static class Draw
    {
        /// <summary>
        /// Adds quarter arcs of diameter 2 × Curve at the corners, clockwise from top-left, and
        /// GraphicsPath joins consecutive arcs with straight edges. For (0,0,100,24) with Curve 3,
        /// the arcs sit at (0,0), (94,0), (94,18) and (0,18), each 6 by 6.
        /// </summary>
        public static GraphicsPath RoundRecta(Rectangle Rectangle, int Curve)
        {
            GraphicsPath Path = new GraphicsPath();
            int EndArc = Curve * 2;
            Path.AddArc(new Rectangle(Rectangle.X, Rectangle.Y, EndArc, EndArc), -180, 90);
            Path.AddArc(new Rectangle(Rectangle.Width - EndArc + Rectangle.X, Rectangle.Y, EndArc, EndArc), -90, 90);
            Path.AddArc(new Rectangle(Rectangle.Width - EndArc + Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y, EndArc, EndArc), 0, 90);
            Path.AddArc(new Rectangle(Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y, EndArc, EndArc), 90, 90);
            // Closes the left side with a line from the bottom-left arc, at y = 18 in the example,
            // up to y = Curve, which is 3.
            Path.AddLine(new Point(Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y), new Point(Rectangle.X, Curve + Rectangle.Y));
            return Path;
        }
        /// <summary>
        /// Builds the same path as the overload above from separate coordinates.
        /// </summary>
        public static GraphicsPath RoundRecta(int X, int Y, int Width, int Height, int Curve)
        {
            Rectangle Rectangle = new Rectangle(X, Y, Width, Height);
            GraphicsPath Path = new GraphicsPath();
            int EndArc = Curve * 2;
            Path.AddArc(new Rectangle(Rectangle.X, Rectangle.Y, EndArc, EndArc), -180, 90);
            Path.AddArc(new Rectangle(Rectangle.Width - EndArc + Rectangle.X, Rectangle.Y, EndArc, EndArc), -90, 90);
            Path.AddArc(new Rectangle(Rectangle.Width - EndArc + Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y, EndArc, EndArc), 0, 90);
            Path.AddArc(new Rectangle(Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y, EndArc, EndArc), 90, 90);
            Path.AddLine(new Point(Rectangle.X, Rectangle.Height - EndArc + Rectangle.Y), new Point(Rectangle.X, Curve + Rectangle.Y));
            return Path;
        }
        /// <summary>
        /// Draws one rectangle outline per colour, each one pixel further inside and two pixels
        /// smaller. For (0,0,50,20) with two colours, the outlines are (0,0,49,19) and (1,1,47,17).
        /// </summary>
        public static void InnerGlow(Graphics G, Rectangle Rectangle, Color[] Colors)
        {
            int Value1 = 1;
            int Value2 = 0;
            foreach (Color Color in Colors)
            {
                // Rebuilding the colour from only R, G and B drops its alpha, so every ring is
                // drawn opaque.
                G.DrawRectangle(new System.Drawing.Pen(new System.Drawing.SolidBrush(Color.FromArgb(Color.R, Color.G, Color.B))), Rectangle.X + Value2, Rectangle.Y + Value2, Rectangle.Width - Value1, Rectangle.Height - Value1);
                Value1 += 2;
                Value2++;

            }
        }
        /// <summary>
        /// Works like InnerGlow but draws each inset outline as a rounded path, with Degree as the
        /// corner radius.
        /// </summary>
        public static void InnerGlowRounded(Graphics G, Rectangle Rectangle, int Degree, Color[] Colors)
        {
            int Value1 = 1;
            int Value2 = 0;
            foreach (Color Color in Colors)
            {
                G.DrawPath(new System.Drawing.Pen(new System.Drawing.SolidBrush(Color.FromArgb(Color.R, Color.G, Color.B))), RoundRecta(Rectangle.X + Value2, Rectangle.Y + Value2, Rectangle.Width - Value1, Rectangle.Height - Value1, Degree));
                Value1 += 2;
                Value2++;

            }
        }
    }

}
