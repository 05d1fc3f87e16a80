/*
 * Builds two kinds of custom windows. ctMessageC shows a modal Yes/No box. Each Show overload
 * writes the theme colour into the static RGB array and the dark flag. BuildForm then builds a new
 * form from that state, sizes it to the message label and has DrawBorder paint a 3-pixel border
 * bitmap as its background, after which Show runs ShowDialog and disposes the form. WelveVoForm is
 * a borderless form that paints its own caption bar and size grip and answers hit-test messages so
 * the caption drags the window and the corner resizes it. SystemComponents supplies the minimize,
 * maximize and close buttons and the title label that WelveVoForm places and wires up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelveVo
{
    public class ctMessageC
    {
        /// <summary>
        /// Uses a fixed blue for the header, border and Yes button, and returns the DialogResult of
        /// the clicked button.
        /// </summary>
        public static DialogResult Show(string mensaje)
        {
            Titulo_btn = "ACEPTAR";
            dark = false;

            RGB[0] = 42; RGB[1] = 121; RGB[2] = 191; //Colores panel y borde

            BuildForm(12, mensaje);
            DialogResult result = messageForm.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here. The
            // static field keeps pointing at the disposed form until the next BuildForm call
            // replaces it.
            messageForm.Dispose();
            return result;
        }

        /// <summary>
        /// Same as the one-argument overload, but the given colour drives the header, border and
        /// Yes button. The alpha channel is dropped because only R, G and B are stored.
        /// </summary>
        public static DialogResult Show(string mensaje, Color color)
        {
            RGB[0] = color.R; RGB[1] = color.G; RGB[2] = color.B; //Colores panel y borde
            dark = false;

            BuildForm(12, mensaje);
            DialogResult result = messageForm.ShowDialog();
            messageForm.Dispose();
            return result;
        }

        /// <summary>
        /// Selects the dark variant: the black info icon and black text on the Yes button. Only
        /// BuildForm reads it, so it must be set before that call.
        /// </summary>
        static bool dark = false;
        public static DialogResult Show(string mensaje, Color color, bool objDark)
        {
            RGB[0] = color.R; RGB[1] = color.G; RGB[2] = color.B; //Colores panel y borde
            dark = objDark;

            BuildForm(12, mensaje);
            DialogResult result = messageForm.ShowDialog();
            messageForm.Dispose();
            return result;
        }

        /// <summary>
        /// Holds the form from BuildForm until Show has displayed and disposed it. Every BuildForm
        /// call with 12 replaces it.
        /// </summary>
        private static Form messageForm;
        /// <summary>
        /// R, G and B of the theme colour, read by BuildForm and DrawBorder through Color.FromArgb.
        /// The values come from Color channels or constants, so each is in 0..255.
        /// </summary>
        private static int[] RGB = new int[3];

        private static string Titulo_btn;
        private static double heighlbl;

        /// <summary>
        /// Builds only when valu is 12, which every Show passes. Any other value creates nothing
        /// and leaves messageForm as it was.
        /// </summary>
        private static void BuildForm(int valu, string msj)
        {
            if (valu == 12)
            {
                #region Form
                messageForm = new Form();
                messageForm.FormBorderStyle = FormBorderStyle.None;
                messageForm.Size = new Size(300, 385);
                messageForm.BackColor = Color.White;
                messageForm.StartPosition = FormStartPosition.CenterScreen;
                // The first border is drawn at the initial 300x385 size. It is redrawn at the
                // final size once the height is computed below.
                DrawBorder(messageForm);
                // AutoSize lets the form grow to fit its controls, such as a message label that
                // may be up to 450 pixels wide.
                messageForm.AutoSize = true;
                #endregion

                #region Paneles
                Panel panelBotones = new Panel();
                // Temporary position. The panel is moved once the final form height is known.
                panelBotones.Location = new Point(70, 118);
                panelBotones.Name = "panelBotones";
                panelBotones.Size = new Size(210, 45);
                messageForm.Controls.Add(panelBotones);
                #endregion

                #region Buttons
                WelveVoButtonRound btnSi = new WelveVoButtonRound();
                btnSi.Text = "SÍ";
                btnSi.BackColor = Color.Transparent;
                btnSi.MainColor = Color.FromArgb(RGB[0], RGB[1], RGB[2]);
                btnSi.FlatAppearance.BorderSize = 0;
                btnSi.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                btnSi.FlatStyle = FlatStyle.Flat;
                btnSi.ForeColor = Color.Black;
                btnSi.Location = new Point(2, 5);
                btnSi.Size = new Size(100, 35);
                btnSi.Radius = WelveVoButtonRound.Radius_Type.Strong;
                btnSi.UseVisualStyleBackColor = false;
                panelBotones.Controls.Add(btnSi);

                WelveVoButtonRound btnNo = new WelveVoButtonRound();
                btnNo.Text = "NO";
                btnNo.BackColor = Color.Transparent;
                btnNo.MainColor = Color.FromArgb(190, 190, 190);
                btnNo.FlatAppearance.BorderSize = 0;
                btnNo.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                btnNo.FlatStyle = FlatStyle.Flat;
                btnNo.ForeColor = Color.White;
                btnNo.Location = new Point(108, 5);
                btnNo.Size = new Size(100, 35);
                btnNo.Radius = WelveVoButtonRound.Radius_Type.Strong;
                btnNo.UseVisualStyleBackColor = false;
                panelBotones.Controls.Add(btnNo);

                // Giving each button a DialogResult makes a click close the modal form, and that
                // value becomes ShowDialog's return.
                btnSi.DialogResult = DialogResult.Yes;
                btnNo.DialogResult = DialogResult.No;
                #endregion

                #region Panel Header
                Panel panelHead = new Panel();
                panelHead.BackColor = Color.FromArgb(RGB[0], RGB[1], RGB[2]);
                // Top docking stretches the header across the form's width, so the 250 width below
                // is overridden. Only the 65 height takes effect.
                panelHead.Dock = DockStyle.Top;
                panelHead.Location = new Point(0, 0);
                panelHead.Name = "panelHead";
                panelHead.Size = new Size(250, 65);
                panelHead.TabIndex = 0;
                messageForm.Controls.Add(panelHead);
                #endregion

                #region PictureBox
                PictureBox picture = new PictureBox();
                if (dark)
                {
                    picture.Image = WelveVo.Properties.Resources.infoBlack;
                }
                else
                {
                    picture.Image = WelveVo.Properties.Resources.info;
                }

                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Location = new Point(107, 14);
                picture.Name = "picture";
                picture.Size = new Size(36, 36);
                picture.TabIndex = 0;
                picture.TabStop = false;
                panelHead.Controls.Add(picture);
                #endregion

                #region Labels
                Label lblmsj = new Label();
                lblmsj.AutoEllipsis = true;
                lblmsj.AutoSize = true;
                lblmsj.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                // In dark mode the label keeps its default fore colour. The Yes button's final
                // text colour is set after layout.
                if (dark)
                {

                }
                else
                {
                    btnSi.ForeColor = Color.Black;
                    lblmsj.ForeColor = Color.Black;
                }

                lblmsj.Location = new Point(34, 84);
                lblmsj.Name = "lblmsj";
                lblmsj.Size = new Size(43, 16);
                // A maximum width of 450 with height 0 makes the auto-sized label wrap at 450
                // pixels and grow in height without limit.
                lblmsj.MaximumSize = new Size(450, 0);
                lblmsj.Text = msj;
                lblmsj.TextAlign = ContentAlignment.MiddleCenter;
                messageForm.Controls.Add(lblmsj);
                #endregion

                // Centers the label using its current auto-sized width. For example, a 200-wide
                // label on a 300-wide form gives X = (300 - 200) / 2 = 50.
                lblmsj.Location = new Point((messageForm.Size.Width - lblmsj.Size.Width) / 2, lblmsj.Location.Y);
                // Centers the icon in the docked header. With a 300-wide header and the 36-wide
                // icon, X = (300 - 36) / 2 = 132.
                picture.Location = new Point((panelHead.Size.Width - picture.Width) / 2, picture.Location.Y);


                // The 169 extra pixels cover the header, the label's top offset of 84 and the
                // button panel. For example, a 17-high label gives a 186-high form.
                messageForm.Height = lblmsj.Height + 169;
                // Centers the buttons horizontally and leaves 23 pixels below them. With a
                // 186-high form, Y = 186 - 45 - 23 = 118, the same as the initial position.
                panelBotones.Location = new Point((messageForm.Size.Width - panelBotones.Size.Width) / 2, messageForm.Height - panelBotones.Height - 23);
                // Redraws the border at the final size. DrawBorder disposes the earlier background
                // bitmap before assigning the new one.
                DrawBorder(messageForm);
                heighlbl = lblmsj.Height;
                // The system asterisk sound plays while the form is being built, before ShowDialog
                // shows it.
                System.Media.SystemSounds.Asterisk.Play();

                if (dark)
                {
                    btnSi.ForeColor = Color.Black;
                }
                else
                {
                    btnSi.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Paints the border onto a new bitmap the size of frm. The rectangle ends at Width-1 and
        /// Height-1 so the right and bottom edges land inside the bitmap. The 3-pixel pen is
        /// centred on the edge, so part of the stroke on each side falls outside.
        /// </summary>
        private static void DrawBorder(System.Windows.Forms.Form frm)
        {
            Graphics graph;
            Bitmap bmp_image;

            Pen myPen = new Pen(Color.FromArgb(RGB[0], RGB[1], RGB[2]), 3f);

            bmp_image = null;
            bmp_image = new Bitmap(frm.Width, frm.Height);
            graph = Graphics.FromImage(bmp_image);
            graph.SmoothingMode = SmoothingMode.HighQuality;
            graph.DrawRectangle(myPen, 0, 0, frm.Width - 1, frm.Height - 1);
            graph.Dispose();
            myPen.Dispose();
            frm.BackgroundImage?.Dispose();
            frm.BackgroundImage = bmp_image;
        }
    }

    /// <summary>
    /// Borderless form with a self-drawn caption. OnPaint draws the caption and grip, WndProc turns
    /// those areas into drag and resize zones, and DrawBorder keeps a border bitmap matching the
    /// current size.
    /// </summary>
    public class WelveVoForm : Form
    {
        /// <summary>
        /// Starting theme colour shared by every instance for the initial brush, pen and MainColor.
        /// </summary>
        private static Color Color_Principal = Color.FromArgb(0, 122, 204);

        /// <summary>
        /// Side length of the bottom-right square, used both to draw the size grip and to hit-test
        /// for resizing.
        /// </summary>
        private const int cGrip = 16;
        /// <summary>
        /// Height of the caption strip painted in OnPaint and treated as the title bar in WndProc.
        /// It matches the 40-pixel caption buttons.
        /// </summary>
        private const int cCaption = 40;

        /// <summary>
        /// Scratch graphics and the current border bitmap. DrawBorder disposes and replaces
        /// bmp_image each time it runs.
        /// </summary>
        Graphics g;
        Bitmap bmp_image;

        //Global Components
        SystemComponents sysComponents = new SystemComponents();

        //Global Values
        bool maximize = true;
        bool minimize = true;

        //Color
        Brush brushy = new SolidBrush(Color_Principal);
        /// <summary>
        /// ApplyColor replaces brushy and myPen, and Dispose releases them.
        /// </summary>
        Pen myPen = new Pen(Color_Principal, 3f);

        //Default color
        Color _highlightColor = Color_Principal;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first to set the starting size and hook the Load and Resize
        /// handlers. The border is then drawn at that size, and the size is capped at the primary
        /// screen's working area.
        /// </summary>
        public WelveVoForm()
        {
            InitializeComponent();

            //Comportamiento del form
            FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.MinimumSize = new Size(100, 80);
            this.BackgroundImageLayout = ImageLayout.None;
            DrawBorder();

            #region Max Size
            this.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;           
            #endregion

            // Passing 12 adds the caption buttons and title label. Any other number adds nothing.
            sysComponents.AddToForm(12, this);

            #region Propiedades por defecto
            //Propiedades por defecto
            sysComponents.BMaxim.Enabled = maximize;
            #endregion
        }

        /// <summary>
        /// Hides Form.Text so that setting it repaints the caption, and OnPaint copies it into the
        /// title label. Because this is `new`, a caller setting Text through a Form reference skips
        /// the repaint.
        /// </summary>
        public new string Text
        {
            get => base.Text;
            set
            {
                // An unchanged value triggers no repaint.
                if (value == base.Text) return;
                base.Text = value;
                Invalidate();
            }
        }

        #region Evento Load 
        /// <summary>
        /// The button click handlers are attached when the form loads, not in the constructor.
        /// </summary>
        private void WelveVoForm_Load(object sender, EventArgs e)
        {
            #region Acciones Botones
            sysComponents.AMin.MouseClick += new MouseEventHandler(AMin_MouseClick);
            sysComponents.BMaxim.MouseClick += new MouseEventHandler(BMaxim_MouseClick);
            sysComponents.CCerrar.MouseClick += new MouseEventHandler(CCerrar_MouseClick);
            #endregion
        }
        #endregion

        #region Métodos de Botones

        private void AMin_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles the window state and swaps the icon. The Resize handler also picks the icon from
        /// the state, so the two stay in agreement.
        /// </summary>
        private void BMaxim_MouseClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                sysComponents.BMaxim.BackgroundImage = WelveVo.Properties.Resources.window_maximize;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                sysComponents.BMaxim.BackgroundImage = WelveVo.Properties.Resources.window_restore;
            }
        }

        private void CCerrar_MouseClick(object sender, MouseEventArgs e)
        {
            Close();
        }
        #endregion

        #region Comportamiento del form y Color
        /// <summary>
        /// Each paint fills the caption with brushy over the background bitmap, syncs the title
        /// text and right-aligns the buttons. At a width of 417, close, maximize and minimize sit
        /// at X = 377, 337 and 297.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rc = new Rectangle(this.ClientSize.Width - cGrip, this.ClientSize.Height - cGrip, cGrip, cGrip);

            //Dibujar Icono en la esquina
            ControlPaint.DrawSizeGrip(e.Graphics, BackColor, rc);

            //Encabezado
            rc = new Rectangle(0, 0, this.ClientSize.Width, cCaption);
            e.Graphics.FillRectangle(brushy, rc);

            //Text
            sysComponents.TTitulo.Text = Text;

            //Botones
            sysComponents.CCerrar.Location = new Point(this.Width - sysComponents.CCerrar.Width, 0);
            sysComponents.BMaxim.Location = new Point(this.Width - sysComponents.BMaxim.Width * 2, 0);
            sysComponents.AMin.Location = new Point(this.Width - sysComponents.AMin.Width * 3, 0);

            base.OnPaint(e);
        }

        /// <summary>
        /// 0x84 is WM_NCHITTEST. The low word is cast to short so negative screen coordinates on
        /// multi-monitor setups stay negative. Returning 2 (HTCAPTION) lets the caption drag the
        /// window, and 17 (HTBOTTOMRIGHT) makes the grip corner resize it. Points over the caption
        /// buttons go to those child controls, not to this form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x84) //Comportamientos del form 0x84
            {
                Point pos = new Point((short)(m.LParam.ToInt32() & 0xffff), m.LParam.ToInt32() >> 16);
                pos = PointToClient(pos);
                if (pos.Y < cCaption) { m.Result = (IntPtr)2; return; }
                if (pos.X >= ClientSize.Width - cGrip && pos.Y >= ClientSize.Height - cGrip) { m.Result = (IntPtr)17; return; }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds a border bitmap of the current size. ImageLayout.None keeps it unstretched at the
        /// top-left corner, so it must be rebuilt whenever the size changes.
        /// </summary>
        private void DrawBorder()
        {
            bmp_image?.Dispose();
            bmp_image = null;
            bmp_image = new Bitmap(this.Width, this.Height);
            g = Graphics.FromImage(bmp_image);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.DrawRectangle(myPen, 0, 0, this.Width - 1, this.Height - 1);
            g.Dispose();
            this.BackgroundImageLayout = ImageLayout.None;
            this.BackgroundImage = bmp_image;
        }
        /// <summary>
        /// Redraws the border at the new size and sets the maximize icon from the resulting window
        /// state.
        /// </summary>
        private void WelveVoForm_Resize(object sender, EventArgs e)
        {
            DrawBorder();

            if (WindowState == FormWindowState.Maximized)
            {
                sysComponents.BMaxim.BackgroundImage = WelveVo.Properties.Resources.window_restore;
            }
            else
            {
                sysComponents.BMaxim.BackgroundImage = WelveVo.Properties.Resources.window_maximize;
            }
        }
        #endregion

        #region Propiedades Personalizadas

        /// <summary>
        /// Cambia el color principal del theme!
        /// </summary>
        [Description("Cambiar Color del Tema | Change Theme color")]
        [Category("Custom")]
        public Color MainColor //Fuente de Color solido
        {
            get { return _highlightColor; }
            set
            {
                _highlightColor = value;
                // Setting the colour immediately rebuilds the brush, pen, button backgrounds and
                // border.
                ApplyColor(_highlightColor);
            }
        }

        /// <summary>
        /// Habilita el botón de maximizar.
        /// </summary>
        [Description("Maximizar Form | Maximize Form")]
        [Category("Custom")]
        public bool FormMaximize
        {
            get { return maximize; }
            set
            {
                maximize = value;
                // Enabling follows the flag. Invalidate then asks for a repaint.
                sysComponents.BMaxim.Enabled = maximize;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Habilita el botón de minimizar.
        /// </summary>
        [Description("Minimizar Form | Maximize Form")]
        [Category("Custom")]
        public bool FormMinimize
        {
            get { return minimize; }
            set
            {
                minimize = value;
                sysComponents.AMin.Enabled = minimize;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Disposes the old brush and pen before replacing them. Invalidate followed by Update
        /// repaints the whole form right away instead of waiting for the next paint cycle.
        /// </summary>
        private void ApplyColor(Color p_color)
        {
            brushy.Dispose();
            myPen.Dispose();
            brushy = new SolidBrush(p_color);
            myPen = new Pen(p_color, 3f);

            //Color
            sysComponents.AMin.BackColor = p_color;
            sysComponents.BMaxim.BackColor = p_color;
            sysComponents.CCerrar.BackColor = p_color;

            DrawBorder();

            Rectangle rc = new Rectangle(0, 0, Width, Height);
            Invalidate(rc);
            Update();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // brushy and myPen are created by this class, so it releases them here in addition
                // to the designer container.
                brushy.Dispose();
                myPen.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 417x234 client area and hooks the Load and Resize handlers that the constructor
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 234);
            this.Name = "WelveVoForm";
            this.Text = "WelveVoForm";
            this.Load += new EventHandler(this.WelveVoForm_Load);
            this.Resize += new EventHandler(this.WelveVoForm_Resize);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Owns the caption buttons and title label. WelveVoForm reads them directly to position them,
    /// recolour them and attach handlers.
    /// </summary>
    class SystemComponents
    {
        #region Tamaño y Diseño
        public void AddToForm(object obj, Form form)
        {
            // The number is taken through Convert.ToInt32, so a value that cannot be converted
            // throws.
            if (Convert.ToInt32(obj) == 12)
            {
                panelhead = new Panel();
                panelhead.Size = new Size(40, 40);
                panelhead.BackColor = System.Drawing.Color.Transparent;
                panelhead.Dock = System.Windows.Forms.DockStyle.Top;
                panelhead.Enabled = false;
                panelhead.Location = new System.Drawing.Point(0, 0);
                panelhead.Name = "panel1";
                // The second size assignment wins, but top docking sets the panel's width from the
                // form anyway.
                panelhead.Size = new System.Drawing.Size(727, 40);

                //Apply Close
                CCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                CCerrar.Size = new Size(40, 40);
                // Positioned from the form's width at the time of the call. The Top|Right anchor
                // and the repositioning in OnPaint keep it right-aligned afterwards.
                CCerrar.Location = new Point(form.Width - CCerrar.Width, 0);
                CCerrar.BackColor = Color.FromArgb(0, 122, 204);
                CCerrar.BackgroundImage = WelveVo.Properties.Resources.window_close;
                CCerrar.BackgroundImageLayout = ImageLayout.Center;
                CCerrar.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 204);
                CCerrar.FlatAppearance.BorderSize = 0;
                CCerrar.FlatStyle = FlatStyle.Flat;

                //Apply Minimize
                AMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                AMin.Size = new Size(40, 40);
                AMin.Location = new Point(form.Width - AMin.Width * 3, 0);
                AMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                AMin.BackColor = Color.FromArgb(0, 122, 204);
                AMin.BackgroundImage = WelveVo.Properties.Resources.window_minimize;
                AMin.BackgroundImageLayout = ImageLayout.Center;
                AMin.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 204);
                AMin.FlatAppearance.BorderSize = 0;
                AMin.FlatStyle = FlatStyle.Flat;

                //Apply Maximize
                BMaxim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                BMaxim.Size = new Size(40, 40);
                BMaxim.Location = new Point(form.Width - BMaxim.Width * 2, 0);
                BMaxim.BackColor = Color.FromArgb(0, 122, 204);
                BMaxim.BackgroundImage = WelveVo.Properties.Resources.window_maximize;
                BMaxim.BackgroundImageLayout = ImageLayout.Center;
                BMaxim.FlatAppearance.BorderColor = Color.FromArgb(0, 122, 204);
                BMaxim.FlatAppearance.BorderSize = 0;
                BMaxim.FlatStyle = FlatStyle.Flat;

                //Apply Titulo
                TTitulo.AutoEllipsis = true;
                TTitulo.AutoSize = true;
                TTitulo.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                TTitulo.ForeColor = System.Drawing.SystemColors.Window;
                TTitulo.BackColor = Color.Transparent;
                // Centers the label vertically in the 40-pixel caption using its height at this
                // point.
                TTitulo.Location = new System.Drawing.Point(5, (40 - TTitulo.Height) / 2);
                TTitulo.Text = form.Text;

                form.Controls.Add(panelhead);
                form.Controls.Add(CCerrar);
                form.Controls.Add(AMin);
                form.Controls.Add(BMaxim);
                form.Controls.Add(TTitulo);

                // Each BringToFront puts that control on top, so the final order, top down, is
                // title, close, maximize, minimize, panel.
                panelhead.BringToFront();
                AMin.BringToFront();
                BMaxim.BringToFront();
                CCerrar.BringToFront();
                TTitulo.BringToFront();
            }
        }
        #endregion

        #region Componentes del system Button - Label
        /// <summary>
        /// Exposed as protected internal so WelveVoForm in the same assembly can reach them.
        /// </summary>
        protected internal Button AMin = new Button();
        protected internal Button BMaxim = new Button();
        protected internal Button CCerrar = new Button();
        protected internal Label TTitulo = new Label();
        Panel panelhead = new Panel();
        #endregion
    }
}
