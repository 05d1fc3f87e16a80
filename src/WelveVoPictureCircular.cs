/*
 * Paints a PictureBox's image cropped to an ellipse, with an optional outline. OnPaint scales the
 * current Image to the control size and turns it into a texture brush. If that fails, it uses a
 * plain white brush instead. It then fills an ellipse inset by the border weight and strokes the
 * same path with a pen of that weight. Both property setters invalidate the control, so each
 * change repaints it.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace WelveVo
{
    public class WelveVoPictureCircular : PictureBox
    {
        #region Variables
        Color colorpick = Color.FromArgb(0, 122, 204);
        int borderWeight = 1;
        #endregion 

        #region Constructor

        public WelveVoPictureCircular ()
        {
            // Constructor
        }

        #endregion

        #region Properties
        [Description(@"Establece el Color del Borde. | Set color of the Border. ")]
        [Category("Custom")]
        public Color BorderColor
        {
            get
            {
                return this.colorpick;
            }
            set
            {
                this.colorpick = value;
                this.Invalidate();
            }
        }

        [Description(@"Establece el grosor del borde. | Set thickness of the Border. ")]
        [Category("Custom")]
        public int BorderWeight
        {
            get
            {
                return this.borderWeight;
            }
            set
            {
                // A weight taller than the control is replaced by 1 rather than rejected: with
                // Height 50, setting 60 stores 1.
                if (value <= this.Height)
                {
                    this.borderWeight = value;
                    this.Invalidate();
                }
                else
                {
                    this.borderWeight = 1;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e)
        {
            Brush br;

            // The texture brush keeps its own copy of the image, so the bitmaps are released here.
            try
            {
                using (Bitmap backgroundImage = new Bitmap(this.Image))
                using (Bitmap scaledImage = new Bitmap(backgroundImage, new
                Size(this.Width - 1, this.Height - 1)))
                    br = new TextureBrush(scaledImage);
            }
            catch
            {
                // Reached when copying or scaling Image throws, so the ellipse is filled with
                // white instead.
                Bitmap backgroundImage = new Bitmap(this.Width - 1, this.Height - 1, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(backgroundImage))
                {
                    g.FillRectangle(Brushes.White, 0, 0, this.Width - 1, this.Height - 1);
                }
                br = new TextureBrush(backgroundImage);
                backgroundImage.Dispose();
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath pth = new GraphicsPath();
            // The ellipse is inset by the weight on every side: Width 100 with weight 4 gives x 4
            // and width 92.
            pth.AddEllipse(this.borderWeight, this.borderWeight, (this.Width - (this.borderWeight * 2)), (this.Height - (this.borderWeight * 2)));
            e.Graphics.FillPath(br, pth);
            // A weight of 0 skips the outline.
            if (this.BorderWeight > 0)
            {
                using (Pen pen = new Pen(this.BorderColor, (float)this.borderWeight))
                    e.Graphics.DrawPath(pen, pth);
            }
            br.Dispose();
            pth.Dispose();
        }
        #endregion
    }
}
