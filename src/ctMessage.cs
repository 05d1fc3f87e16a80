/*
 * Shows a borderless modal message box built entirely in code. Each public Show overload writes
 * the button caption, accent color, success flag and dark flag into static fields and then calls
 * BuildForm. BuildForm reads those fields to create a header panel, icon, close link, message
 * label and button. It sizes the window to the label, plays a system sound and blocks in
 * ShowDialog until one of the two click handlers closes the form held in the static field. Every
 * call overwrites this shared state, so calls must not overlap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WelveVo.Properties;
using System.Drawing.Drawing2D;

namespace WelveVo
{
    public class ctMessage
    {
        #region Variables
        /// <summary>
        /// Accent color components, read by the button, the header panel and the border pen; every
        /// Show overload fills all three before calling BuildForm.
        /// </summary>
        private static int[] RGB = new int[3];
        private static Form messageForm;
        private static String Titulo_btn;
        /// <summary>
        /// True selects the "correct" icon and the Asterisk sound, false selects the "cancel" icon
        /// and the Hand sound.
        /// </summary>
        private static bool _tipo;
        private static bool dark;
        private static double heighlbl;
        #endregion
        #region Métodos

        /// <summary>
        /// Success style with the default blue accent (42, 121, 191) and the light theme.
        /// </summary>
        public static void Show(String mensaje)
        {
            _tipo = true;
            dark = false;
            //voy a crear mi bonito mensajito
            Titulo_btn = "ACEPTAR";

            RGB[0] = 42;
            RGB[1] = 121;
            RGB[2] = 191;

            BuildForm(12, mensaje);
        }
        /// <summary>
        /// The flag picks between a blue ACEPTAR button and a red CERRAR button (233, 83, 80).
        /// </summary>
        public static void Show(String mensaje,bool tipo)
        {
            _tipo = tipo;
            dark = false;
            //voy a crear mi bonito mensajito
            if (tipo)
            {
                Titulo_btn = "ACEPTAR";

                RGB[0] = 42;
                RGB[1] = 121;
                RGB[2] = 191;
            }
            else
            {
                Titulo_btn = "CERRAR";
                RGB[0] = 233;
                RGB[1] = 83;
                RGB[2] = 80;
            }
            
            BuildForm(12, mensaje);
        }
        /// <summary>
        /// The given color replaces the accent in both branches, so tipo only changes the caption
        /// here, plus the icon and sound chosen in BuildForm.
        /// </summary>
        public static void Show(String mensaje, bool tipo, Color color)
        {
            _tipo = tipo;
            dark = false;
            //voy a crear mi bonito mensajito
            if (tipo)
            {
                Titulo_btn = "ACEPTAR";

                RGB[0] = color.R;
                RGB[1] = color.G;
                RGB[2] = color.B;
            }
            else
            {
                Titulo_btn = "CERRAR";
                RGB[0] = color.R;
                RGB[1] = color.G;
                RGB[2] = color.B;
            }

            BuildForm(12, mensaje);
        }
        /// <summary>
        /// Like the previous overload, but objDark switches to the dark icon set, gray message
        /// text, and black close-link and button text.
        /// </summary>
        public static void Show(String mensaje, bool tipo, Color color, bool objDark)
        {
            _tipo = tipo;
            dark = objDark;
            //voy a crear mi bonito mensajito
            if (tipo)
            {
                Titulo_btn = "ACEPTAR";

                RGB[0] = color.R;
                RGB[1] = color.G;
                RGB[2] = color.B;
            }
            else
            {
                Titulo_btn = "CERRAR";
                RGB[0] = color.R;
                RGB[1] = color.G;
                RGB[2] = color.B;
            }

            BuildForm(12, mensaje);
        }
        #endregion
        #region Metodo_DIBUJAR
        /// <summary>
        /// Builds and shows the dialog only when valu is 12, which every Show overload passes; any
        /// other value returns without showing anything.
        /// </summary>
        private static void BuildForm(int valu, String msj)
        {
            

            if (valu == 12)
            {
                
                // A new form is created on every call and kept in the static field so the click
                // handlers can close it.
                messageForm = new System.Windows.Forms.Form();

                messageForm.FormBorderStyle = FormBorderStyle.None;
                // messageForm
                messageForm.Size = new System.Drawing.Size(250, 160);
                messageForm.BackColor = Color.White;
                messageForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // Paints the border at the initial 250x160 size; it is painted again after the
                // height is recalculated.
                DrawBorder(messageForm);
                // Lets the form grow wider than 250 when a child, such as a long label, extends
                // past its edge.
                messageForm.AutoSize = true;


                //creando el  boton
                WelveVoButtonRound btnAceptar = new WelveVoButtonRound();
                btnAceptar.Text = Titulo_btn;
                btnAceptar.BackColor = System.Drawing.Color.Transparent;
                btnAceptar.MainColor = Color.FromArgb(RGB[0], RGB[1], RGB[2]);
                btnAceptar.FlatAppearance.BorderSize = 0;
                btnAceptar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                btnAceptar.ForeColor = System.Drawing.Color.White;
                btnAceptar.Location = new System.Drawing.Point(63, 116);
                btnAceptar.Size = new System.Drawing.Size(135, 33);
                btnAceptar.Radius = WelveVoButtonRound.Radius_Type.Strong;
                btnAceptar.UseVisualStyleBackColor = false;
                btnAceptar.CreateControl();
                messageForm.Controls.Add(btnAceptar);
                btnAceptar.Click += new System.EventHandler(btnAceptar_click);

                //creando el panel
                Panel panelHead = new System.Windows.Forms.Panel();
                panelHead.BackColor = Color.FromArgb(RGB[0], RGB[1], RGB[2]);
                // Docking to the top makes the header span the form's full width regardless of the
                // Size set below.
                panelHead.Dock = System.Windows.Forms.DockStyle.Top;
                panelHead.Location = new System.Drawing.Point(0, 0);
                panelHead.Name = "panelHead";
                panelHead.Size = new System.Drawing.Size(250, 65);
                panelHead.TabIndex = 0;
                messageForm.Controls.Add(panelHead);
                //crando la imagen de fondo
                PictureBox picture = new System.Windows.Forms.PictureBox();
                // In the dark theme the dark variants of the icons are used.
                if(dark)
                picture.Image = _tipo ? Resources.correctd : Resources.canceld;
                else
                picture.Image = _tipo ? Resources.correct : Resources.cancel;

                picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                picture.Location = new System.Drawing.Point(107, 14);
                picture.Name = "picture";
                picture.Size = new System.Drawing.Size(36, 36);
                picture.TabIndex = 0;
                picture.TabStop = false;
                panelHead.Controls.Add(picture);
                //label
                LinkLabel lkb_cerrar = new System.Windows.Forms.LinkLabel();
                // Top-right anchoring keeps the X in the corner if the form widens.
                lkb_cerrar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
                lkb_cerrar.AutoSize = true;
                lkb_cerrar.BackColor = System.Drawing.Color.Transparent;
                lkb_cerrar.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lkb_cerrar.ForeColor = System.Drawing.Color.White;
                lkb_cerrar.LinkBehavior = LinkBehavior.NeverUnderline;
                lkb_cerrar.ActiveLinkColor = System.Drawing.Color.AliceBlue;
                lkb_cerrar.LinkColor = System.Drawing.Color.White;
                lkb_cerrar.Location = new System.Drawing.Point(224, 5);
                lkb_cerrar.Size = new System.Drawing.Size(17, 17);
                lkb_cerrar.Text = "X";
                lkb_cerrar.Name = "lkbCerrar";
                panelHead.Controls.Add(lkb_cerrar);
                lkb_cerrar.LinkClicked += new LinkLabelLinkClickedEventHandler(lkb_cerrar_LinkClicked);
                Label label1 = new System.Windows.Forms.Label();
                // With AutoSize and the 450x0 MaximumSize set below, the label wraps at 450 pixels
                // and grows in height without limit.
                label1.AutoEllipsis = true;
                label1.AutoSize = true;
                label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                if(dark)
                    label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                else
                    label1.ForeColor = System.Drawing.Color.Black;
                label1.Location = new System.Drawing.Point(34, 84);
                label1.Name = "lblmsj";
                label1.Size = new System.Drawing.Size(43, 16);
                label1.MaximumSize = new Size(450,0);
                label1.Text = msj;
                label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                
                messageForm.Controls.Add(label1);
                // Centering happens after the label is added, when its auto-sized width is known;
                // for example, a form width of 250 and a label width of 100 give x = 75.
                label1.Location = new System.Drawing.Point((messageForm.Size.Width - label1.Size.Width) / 2, label1.Location.Y);
                // For example, a header 250 wide and a 36-pixel picture give x = 107, the same as
                // the initial position.
                picture.Location = new Point((panelHead.Size.Width - picture.Width) / 2, picture.Location.Y);
                // The height follows the label; for example, a label 17 high gives 160, the
                // starting height.
                messageForm.Height = label1.Height + 143;
                // Places the button 13 pixels above the bottom edge; with a height of 160 and a
                // button 33 high, y = 114.
                btnAceptar.Location = new Point((messageForm.Size.Width - btnAceptar.Size.Width) / 2,  messageForm.Height - btnAceptar.Height - 13);
                
                // The border bitmap is sized to the form when it is drawn, so it is redrawn after
                // the height change; otherwise the frame would follow the old 160-pixel height.
                DrawBorder(messageForm);
                heighlbl = label1.Height;
                if(_tipo)
                    System.Media.SystemSounds.Asterisk.Play();
                else
                    System.Media.SystemSounds.Hand.Play();
                // These dark-theme changes come after layout; the button keeps its fixed size, so
                // the new font does not move anything.
                if(dark)
                {
                    lkb_cerrar.LinkColor = System.Drawing.Color.Black;
                    btnAceptar.ForeColor = System.Drawing.Color.Black;
                    btnAceptar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                // Blocks until a handler calls Close; the form is then disposed, and the next call
                // builds a fresh one.
                messageForm.ShowDialog();
                messageForm.Dispose();
                
            }


            
        }
        #endregion
        #region Eventos

        /// <summary>
        /// Closes the form referenced by the static field, which ends the ShowDialog call in
        /// BuildForm.
        /// </summary>
        private static void lkb_cerrar_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            messageForm.Close();
        }
        /// <summary>
        /// Same effect as the close link: ends the dialog.
        /// </summary>
        private static void btnAceptar_click(object sender, System.EventArgs e)
        {
            messageForm.Close();
        }
        /// <summary>
        /// Draws a 3-pixel rectangle in the accent color into a new bitmap the size of the form and
        /// sets it as the background. The rectangle spans 0 to Width-1, so the pen, centered on the
        /// edge, is partly clipped on the outer side.
        /// </summary>
        private static void DrawBorder(Form frm)
        {
           
            Graphics g;

            Bitmap bitmap;
            Pen mypen = new Pen(Color.FromArgb(RGB[0],RGB[1],RGB[2]), 3);
            bitmap = null;

            bitmap = new Bitmap(frm.Width, frm.Height);

            g = Graphics.FromImage(bitmap);
            
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.DrawRectangle(mypen, new Rectangle(0, 0, frm.Width - 1, frm.Height - 1));
            g.Dispose();
            mypen.Dispose();
            // Frees the bitmap from any earlier call before replacing it; on the first call there
            // is none, and the null-conditional operator skips the call.
            frm.BackgroundImage?.Dispose();
            frm.BackgroundImage = bitmap;
            
        }
        

        #endregion
    }
}
