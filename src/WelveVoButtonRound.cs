/*
 * Button painted as a rounded shape: each paint clears to the parent's colour, fills the rounded
 * outline from DesignFunctions.RoundRect in MainColor and writes Text centred in ForeColor. Radius
 * sets how round the corners are. Click and DialogResult work as on any Button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelveVo
{
    [Description("Botón con las esquinas redondeadas.")]
    public class WelveVoButtonRound : Button
    {
        #region Variables
        Color colorMain = Color.FromArgb(0, 122, 204);
        Radius_Type _radius = Radius_Type.Normal;
        #endregion

        #region Properties
        public enum Radius_Type
        {
            Normal = 0,
            Medium = 1,
            Strong = 2
        }

        [Description("Establece el color del botón. | Set the color of the button."), Category("Custom")]
        public Color MainColor
        {
            get { return colorMain; }
            set
            {
                colorMain = value;
                Invalidate();
            }
        }

        [Description("Establece el redondeo de las esquinas. | Set the roundness of the corners."), Category("Custom")]
        public Radius_Type Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Invalidate();
            }
        }
        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics G = e.Graphics;
            // The corner radius grows with the height: an eighth, a quarter or half of it, so
            // Strong gives round ends.
            int curve;
            switch (_radius)
            {
                case Radius_Type.Medium:
                    curve = (Height - 1) / 4;
                    break;
                case Radius_Type.Strong:
                    curve = (Height - 1) / 2;
                    break;
                default:
                    curve = (Height - 1) / 8;
                    break;
            }
            // Clears to the parent's colour, so the control needs a Parent when it paints.
            G.Clear(Parent.BackColor);
            G.SmoothingMode = SmoothingMode.HighQuality;
            G.FillPath(new SolidBrush(colorMain), DesignFunctions.RoundRect(0, 0, Width - 1, Height - 1, curve));
            G.DrawString(Text, Font, new SolidBrush(ForeColor), new Rectangle(0, 0, Width, Height), new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center });
        }
        #endregion
    }
}
