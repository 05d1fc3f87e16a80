/*
 * Static helpers shared by the controls for building pens and rounded outlines. The ToPen
 * overloads each turn their arguments into a Color and funnel down to one that wraps a SolidBrush
 * in a Pen. RoundRect and Pill return new GraphicsPath objects that callers fill, draw or clip
 * with.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelveVo
{
    public static class DesignFunctions
    {
        /// <summary>
        /// Chooses, for each end, whether Pill draws a semicircular cap (true) or a straight
        /// vertical edge (false).
        /// </summary>
        public class PillStyle
        {
            public bool Left;
            public bool Right;

        }
        #region Function Pen
        public static Pen ToPen(int A, int R, int G, int B)
        {
            return ToPen(Color.FromArgb(A, R, G, B));
        }

        public static Pen ToPen(int R, int G, int B)
        {
            return ToPen(Color.FromArgb(R, G, B));
        }

        /// <summary>
        /// Keeps the RGB of C and replaces its alpha, so ToPen(50, Color.Black) gives a translucent
        /// black pen.
        /// </summary>
        public static Pen ToPen(int A, Color C)
        {
            return ToPen(Color.FromArgb(A, C));
        }

        public static Pen ToPen(Color Color)
        {
            // The pen keeps its own copy of the brush, so this one is released here.
            using (SolidBrush Brush = new SolidBrush(Color))
            {
                return ToPen(Brush);
            }
        }

        public static Pen ToPen(SolidBrush Brush)
        {
            return new Pen(Brush);
        }
        #endregion
        #region Function RoundRect
        public static GraphicsPath RoundRect(Rectangle Rectangle, int Curve)
        {
            GraphicsPath P = new GraphicsPath();

            // Each corner arc sits in a square twice the curve radius across. For a 200 x 8
            // rectangle at y 16 with Curve 3, the arcs are 6 x 6 at (0,16), (194,16), (194,18) and
            // (0,18). A Width or Height below 2 * Curve makes the corner squares overlap.
            int ArcRectangleWidth = Curve * 2;

            //Las 4 esquinas del rectángulo
            P.AddArc(new Rectangle(Rectangle.X, Rectangle.Y, ArcRectangleWidth, ArcRectangleWidth), -180, 90);
            P.AddArc(new Rectangle(Rectangle.Width - ArcRectangleWidth + Rectangle.X, Rectangle.Y, ArcRectangleWidth, ArcRectangleWidth), -90, 90);
            P.AddArc(new Rectangle(Rectangle.Width - ArcRectangleWidth + Rectangle.X, Rectangle.Height - ArcRectangleWidth + Rectangle.Y, ArcRectangleWidth, ArcRectangleWidth), 0, 90);
            P.AddArc(new Rectangle(Rectangle.X, Rectangle.Height - ArcRectangleWidth + Rectangle.Y, ArcRectangleWidth, ArcRectangleWidth), 90, 90);
            // Corners are added clockwise from the top-left, and this left edge plus
            // CloseAllFigures joins them into one outline.
            P.AddLine(new Point(Rectangle.X, Rectangle.Height - Curve + Rectangle.Y), new Point(Rectangle.X, Curve + Rectangle.Y));

            P.CloseAllFigures();
            return P;
        }
        //El parámetro Rectangle.Curva lo debí cambi por un X,Y,Width,Height, para el Track
        public static GraphicsPath RoundRect(int X, int Y, int Width, int Height, int Curve)
        {
            return RoundRect(new Rectangle(X, Y, Width, Height), Curve);
        }
        #endregion
        #region Function Pill
        public static GraphicsPath Pill(Rectangle Rectangle, PillStyle PillStyle)
        {
            GraphicsPath P = new GraphicsPath();

            //parte izquierda
            if (PillStyle.Left)
            {
                // A Rectangle.Height square holds a circle of that diameter. Starting at -270
                // degrees (the bottom) and sweeping 180 traces its left half from bottom to top.
                P.AddArc(new Rectangle(Rectangle.X, Rectangle.Y, Rectangle.Height, Rectangle.Height), -270, 180);
            }
            else
            {
                P.AddLine(Rectangle.X, Rectangle.Y + Rectangle.Height, Rectangle.X, Rectangle.Y);
            }
            //parte derecha
            if (PillStyle.Right)
            {
                P.AddArc(new Rectangle(Rectangle.X + Rectangle.Width - Rectangle.Height, Rectangle.Y, Rectangle.Height, Rectangle.Height), -90, 180);
            }
            else
            {
                P.AddLine(Rectangle.X + Rectangle.Width, Rectangle.Y, Rectangle.X + Rectangle.Width, Rectangle.Y + Rectangle.Height);
            }

            P.CloseAllFigures();
            return P;
        }

        /// <summary>
        /// Returns the path typed as object, so callers need a cast to GraphicsPath.
        /// </summary>
        public static object Pill(int X, int Y, int Width, int Height, PillStyle PillStyle)
        {
            return Pill(new Rectangle(X, Y, Width, Height), PillStyle);
        }
        #endregion

    }

}
