using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace WelveVo
{
    /// <summary>
    /// The object WelveVoProgressBar makes up the color-based Progress Bar.
    /// </summary>
    [Description(@"Barra que sirve para mostrar el progreso de una actividad.")]
    public class WelveVoProgressBar : Control
    {
        /// <summary>
        /// Variable OFS is establish to asing the value of the position when draw a brush.
        /// Variable Speed: is used when pretends to asign the speed of the animation.
        /// </summary>
        #region Variables
        int OFS = 0;
        int Speed = 50;
        Thread Animation;

        /// <summary>
        /// int _Maximum: is to asign the max value of the progress bar.
        /// int _Value: is to asing the actual value of the progress bar.
        /// </summary>
        int _Maximum = 100;
        int _Value = 0;

        /// <summary>
        /// Color colorBack: is to determinate the color in the control.
        /// Color pcolor: is to determine the color of the progress bar.
        /// </summary>
        Color colorBack = SystemColors.ControlLight;
        Color pcolor = Color.FromArgb(0, 122, 204);
        #endregion

        #region Constructor
        /// <summary>
        /// Double Buffered is established to True in the constructor to dismiss the flickerring in the control.
        /// </summary>
        public WelveVoProgressBar()
        {
            this.DoubleBuffered = true;
        }
        #endregion

        #region Properties

        /// <summary>
        /// With this property we need to establish what is the value that we need to use as the up limit.
        /// </summary>
        [Category("Custom")]
        [Description(@"Establece el límite superior del valor del control. | Set the up limit of the value of the control.")]
        public int ValueMax
        {
            get
            {
                return _Maximum;
            }
            set
            {
                // if you need to put a value that is minor to the actual value and major than cero.
                if(value < _Value && value > 0)
                {
                    _Value = value;
                    _Maximum = value;
                    this.Invalidate();
                }else if(value > 0)
                {
                    // if you just need to put a value more than cero.
                    _Maximum = value;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// With this property we need to fix the actual value of the progress bar.
        /// </summary>
        [Category("Custom")]
        [Description(@"Establece el valor actual del control. | Set the actual value of the control.")]
        public int Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // If the value to fix is less than the value fixed in Maximum and if is not negative is possible to fix.
                if (value <= _Maximum && value >= 0)
                {
                    _Value = value;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// With this property we need to fix the main color of the control.
        /// </summary>
        [Category("Custom")]
        [Description(@"Establece el color Principal. | Set the Main color.")]
        public Color MainColor
        {
            get
            {
                return colorBack;
            }
            set
            {
                colorBack = value;
                this.Update();
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// With this property we need to fix the color of the progress bar in the control.
        /// </summary>
        [Category("Custom")]
        [Description(@"Establece el color de la barra de progreso. | Set the color of the progress bar.")]
        public Color ProgressBarColor
        {
            get
            {
                return pcolor;
            }
            set
            {
                pcolor = value;
                this.Update();
                this.Invalidate();
            }
        }
        #endregion

        #region Others Methods
        /// <summary>
        /// Protected override the method void onPaintBackground to eliminate the flickerring in the design.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // do not paint background
        }
        
        /// <summary>
        /// This method create an multithreading with the animation method, one for each handle.
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            Thread t = new Thread(new ThreadStart(Animate));
            t.IsBackground = true;
            Animation = t;
            t.Start();
        }
        
        /// <summary>
        /// Method Animate: in this method we estrop the animation with theO FS variable to move slightly to left or right position.
        /// It ends when the handle that started it is destroyed or replaced.
        /// </summary>
        public void Animate()
        {
            while (IsHandleCreated && Animation == Thread.CurrentThread)
            {
                if (OFS <= this.Width)
                {
                    OFS++;
                }
                else
                    OFS = 0;

                this.Invalidate();

                Thread.Sleep(Speed);
            }           
               
        }
        #endregion

        #region Paint
        /// <summary>
        /// Properties BackColor, backgroundImgage and BackgroundImageLayout must be Hidden in the properties of design.
        /// </summary>

        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }
        /// <summary>
        /// The OnPaint method is used to paint the control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            base.OnPaint(e);

            int wd = Convert.ToInt32((_Value / (double)_Maximum) * Width);

            g.Clear(colorBack);

            if (wd > 1 && Height > 2)
            {
                // To make a degraded Progress-Bar.
                using (LinearGradientBrush ctr = new LinearGradientBrush(new Rectangle(1, 1, wd - 1, Height - 2), pcolor, pcolor, 0f))
                {
                    // To draw the control.
                    g.FillRectangle(ctr, new Rectangle(0, 0, wd, Height));
                }
            }
   
            // This is for the animation.
            g.RenderingOrigin = new Point(OFS, 0);
        }
        #endregion
    }
}
