/*
 * Title bar control docked at the top of a borderless form. It carries three 40×40 buttons
 * anchored to the right (minimize, maximize/restore and close, as their click handlers show) and a
 * title label. A left-button drag on the bar or the label moves the owning form: mouse-down
 * records the offset between the form location and the cursor, mouse-move reapplies that offset,
 * and mouse-up ends the drag. Every paint re-attaches mouse handlers on the owning form that
 * resize it from its right and bottom edges. FormMoveable, FormResize, FormMaximize and
 * FormMinimize gate these behaviours, and MainColor recolours the bar and buttons together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace WelveVo
{
    [Description("Barra de Título para los formularios sin borde.")] 
    public class WelveVoTitleBar : Control
    {
        /// <summary>
        /// Default colour shared by all instances; the bar, buttons, brush and pen start in it.
        /// </summary>
        private static Color Color_Principal = Color.FromArgb(0, 122, 204);
        #region FormresizeControl
        /// <summary>
        /// Clicking this button minimizes the owning form; its Enabled state follows FormMinimize.
        /// </summary>
        protected internal Button AMin = new Button();
        /// <summary>
        /// Clicking this button toggles the form between maximized and normal; its Enabled state
        /// follows FormMaximize.
        /// </summary>
        protected internal Button BMaxim = new Button();
        /// <summary>
        /// Clicking this button closes the owning form.
        /// </summary>
        protected internal Button CCerrar = new Button();
        /// <summary>
        /// Shows Text. Its mouse events drive the same form drag as the bar.
        /// </summary>
        protected internal Label TTitulo = new Label();
        /// <summary>
        /// Form location minus the cursor's screen point at drag start; each later cursor point
        /// plus this offset gives the new form location.
        /// </summary>
        Point offset;
        /// <summary>
        /// resize gates edge resizing through the form handlers; move gates dragging.
        /// </summary>
        bool resize = false;
        bool move = false;
        /// <summary>
        /// Both start true, so the maximize and minimize buttons start enabled.
        /// </summary>
        bool maximize = true;
        bool minimize = true;
        /// <summary>
        /// resizing is true between a mouse press and release on the form while resizing is
        /// allowed. last holds the previous cursor point in form coordinates.
        /// </summary>
        bool resizing = false;
        Point last = new Point(0, 0);
        Brush brushy = new SolidBrush(Color_Principal);
        Pen myPen = new Pen(Color_Principal, 3);
        #endregion

        public WelveVoTitleBar()
        {
            InitializeComponent();
            // InitializeComponent has already set MinimumSize (200, 40) and MaximumSize (0, 40),
            // where 0 means no width limit. This Size is therefore clamped to 200×40, and
            // DockStyle.Top then stretches the width to the parent.
            this.Size = new Size(40, 400);
            this.Dock = DockStyle.Top;
            #region FormresizeControl
            // The buttons are laid out right to left. Close sits at Width - 40, maximize at Width
            // - 80 and minimize at Width - 120; with Width 200 that gives 160, 120 and 80. The
            // Top|Right anchors keep them at the right edge when the bar widens, and
            // TitleBar_Paint recomputes these positions.
            CCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CCerrar.Size = new Size(40, 40);
            CCerrar.Location = new Point(this.Width - CCerrar.Width, 0);
            CCerrar.BackColor = Color_Principal;
            CCerrar.BackgroundImage = Properties.Resources.window_close;
            CCerrar.BackgroundImageLayout = ImageLayout.Center;
            CCerrar.FlatAppearance.BorderColor = Color_Principal;
            CCerrar.FlatAppearance.BorderSize = 0;
            CCerrar.FlatStyle = FlatStyle.Flat;
            #endregion
            #region TiTleMinimaze
            AMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AMin.Size = new Size(40, 40);
            AMin.Location = new Point(this.Width - AMin.Width * 3, 0);
            AMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AMin.BackColor = Color_Principal;
            AMin.BackgroundImage = Properties.Resources.window_minimize;
            AMin.BackgroundImageLayout = ImageLayout.Center;
            AMin.FlatAppearance.BorderColor = Color_Principal;
            AMin.FlatAppearance.BorderSize = 0;
            AMin.FlatStyle = FlatStyle.Flat;
            #endregion
            #region Maximizebox
            BMaxim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BMaxim.Size = new Size(40, 40);
            BMaxim.Location = new Point(this.Width - BMaxim.Width * 2, 0);
            BMaxim.BackColor = Color_Principal;
            BMaxim.BackgroundImage = Properties.Resources.window_maximize;
            BMaxim.BackgroundImageLayout = ImageLayout.Center;
            BMaxim.FlatAppearance.BorderColor = Color_Principal;
            BMaxim.FlatAppearance.BorderSize = 0;
            BMaxim.FlatStyle = FlatStyle.Flat;
            #endregion
            #region Tittle
            TTitulo.AutoEllipsis = true;
            TTitulo.AutoSize = true;
            TTitulo.Font = new Font("Segoe UI", 11, FontStyle.Regular, GraphicsUnit.Point,((Byte)(0)));
            TTitulo.ForeColor = System.Drawing.SystemColors.Window;
            TTitulo.BackColor = Color.Transparent;
            // Centres the label vertically in the 40-px bar using its current height.
            TTitulo.Location = new Point(5, (40 - TTitulo.Height) / 2);
            TTitulo.Text = "Title Bar";
            #endregion
            Controls.Add(CCerrar);
            Controls.Add(AMin);
            Controls.Add(BMaxim);
            Controls.Add(TTitulo);
            /*Controlss Events*/
            AMin.MouseClick += AMin_MouseClick;
            BMaxim.MouseClick += BMaxim_MouseClick;
            CCerrar.MouseClick += CCerrar_MouseClick;
            // The label's mouse events go to the TTitulo handlers, so grabbing the title text drags
            // the form just as grabbing the bar does.
            TTitulo.MouseDown += TTitulo_MouseDown;
            TTitulo.MouseUp += TTitulo_MouseUp;
            TTitulo.MouseMove += TTitulo_MouseMove;
            /*PermissionFormResize*/
            BMaxim.Enabled = maximize;
        }

        /// <summary>
        /// Skips unchanged values and mirrors new ones into the label. Because this hides rather
        /// than overrides Text, TitleBar_Paint also copies it to the label on every paint.
        /// </summary>
        public new string Text{get => base.Text;set{if (value == base.Text) return; base.Text = value; TTitulo.Text = value; Invalidate();}}

        [Browsable(false)]
        public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }

        private Color _highlightColor = Color_Principal;
        [Description("Cambiar Color barra de Título | Change Color TitleBar"), Category("Custom")]
        public Color MainColor
        {
            get { return _highlightColor; }
            set
            {
                // Recolours the bar itself, then the buttons through Cambiar_Color.
                _highlightColor = value;
                BackColor = _highlightColor;
                Cambiar_Color(_highlightColor);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only stores the flag; the form-level mouse handlers read it on every event.
        /// </summary>
        [Description("Redimensionar Form | Resize Form"), Category("Custom")]
        public bool FormResize
        {
            get { return resize; }
            set
            {
                resize = value;
                Invalidate();
            }
        }

        [Description("Mover Form | Moveable Form"), Category("Custom")]
        public bool FormMoveable
        {
            get { return move; }
            set
            {
                move = value;
                Invalidate();
            }
        }

        [Description("Maximizar Form | Maximize Form"), Category("Custom")]
        public bool FormMaximize
        {
            get { return maximize; }
            set
            {
                // Also enables or disables the maximize button, so the toggle cannot be clicked
                // when maximizing is turned off.
                maximize = value;
                BMaxim.Enabled = maximize;
                Invalidate();
            }
        }

        [Description("Minimizar Form | Minimize Form"), Category("Custom")]
        public bool FormMinimize
        {
            get { return minimize; }
            set
            {
                minimize = value;
                AMin.Enabled = minimize;
                Invalidate();
            }
        }

        /// <summary>
        /// Recolours the three buttons. Invalidating the full bounds and then calling Update
        /// repaints the bar immediately.
        /// </summary>
        private void Cambiar_Color(Color p_color)
        {
            brushy.Dispose();
            myPen.Dispose();
            brushy = new SolidBrush(p_color);
            myPen = new Pen(p_color, 3);
            AMin.BackColor = p_color;
            BMaxim.BackColor = p_color;
            CCerrar.BackColor = p_color;
            Rectangle _rect = new Rectangle(0, 0, Width, Height);
            this.Invalidate(_rect);
            Update();
        }

        /// <summary>
        /// Requires the bar to be hosted on a Form, because FindForm supplies the window to act on.
        /// </summary>
        private void AMin_MouseClick(object sender, MouseEventArgs e)
        {
            Form _Form = this.FindForm();
            _Form.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles the window state and swaps the icon to show what the next click will do.
        /// </summary>
        private void BMaxim_MouseClick(object sender, MouseEventArgs e)
        {
            Form _Form = this.FindForm();
            if (_Form.WindowState == FormWindowState.Maximized)
            {
                _Form.WindowState = FormWindowState.Normal;
                BMaxim.BackgroundImage = Properties.Resources.window_maximize;               
            }
            else
            {
                _Form.WindowState = FormWindowState.Maximized;
                BMaxim.BackgroundImage = Properties.Resources.window_restore;
            }
        }

        private void CCerrar_MouseClick(object sender, MouseEventArgs e)
        {
            Form _Form = this.FindForm();
            _Form.Close();
        }

        /// <summary>
        /// Runs on every paint. Removing each handler before adding it keeps exactly one
        /// subscription per handler, however many paints occur. MaximumSize is capped at the
        /// primary screen's working area, so maximizing stays within it. The label text and button
        /// positions are resynced to the current width.
        /// </summary>
        private void TitleBar_Paint(object sender, PaintEventArgs e)
        {
            Form _Form = this.FindForm();
            _Form.MouseMove -= _mouseMove;
            _Form.MouseUp -= _mouseUp;
            _Form.MouseDown -= _mouseDown;
            _Form.MouseMove += _mouseMove;
            _Form.MouseUp += _mouseUp;
            _Form.MouseDown += _mouseDown;
            _Form.MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            TTitulo.Text = this.Text;
            CCerrar.Location = new Point(this.Width - CCerrar.Width, 0);
            BMaxim.Location = new Point(this.Width - BMaxim.Width * 2, 0);
            AMin.Location = new Point(this.Width - AMin.Width * 3, 0);
        }


        /// <summary>
        /// Starts a left-button drag when move is set. Example: form at (100, 100) with the
        /// converted press point at (150, 110) gives an offset of (-50, -10); a later cursor point
        /// of (200, 130) then moves the form to (150, 120).
        /// </summary>
        private void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (move)
            {
                Form _Form = this.FindForm();
                if (e.Button == MouseButtons.Left)
                {
                    isTopPanelDragged = true;
                    Point pointStartPosition = _Form.PointToScreen(new Point(e.X, e.Y));
                    offset = new Point();
                    offset.X = _Form.Location.X - pointStartPosition.X;
                    offset.Y = _Form.Location.Y - pointStartPosition.Y;
                }
                else
                {
                    isTopPanelDragged = false;
                }                
            }
        }
                
        /// <summary>
        /// Shared by the bar and label handlers, so a drag started on either one can be continued
        /// by mouse moves on the same one.
        /// </summary>
        private bool isTopPanelDragged = false;

        /// <summary>
        /// The release ends the drag only while move is set.
        /// </summary>
        private void TitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (move)
            {
                isTopPanelDragged = false;
            }
        }

        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (move)
            {
                Form _Form = this.FindForm();
                if (isTopPanelDragged)
                {
                    Point newPoint = PointToScreen(new Point(e.X, e.Y));
                    newPoint.Offset(offset);
                    _Form.Location = newPoint;
                }
            }
        }

        /// <summary>
        /// Same as TitleBar_MouseDown, but e comes in label coordinates.
        /// </summary>
        private void TTitulo_MouseDown(object sender, MouseEventArgs e)
        {
            if (move)
            {
                Form _Form = this.FindForm();
                if (e.Button == MouseButtons.Left)
                {
                    isTopPanelDragged = true;
                    Point pointStartPosition = _Form.PointToScreen(new Point(e.X, e.Y));
                    offset = new Point();
                    offset.X = _Form.Location.X - pointStartPosition.X;
                    offset.Y = _Form.Location.Y - pointStartPosition.Y;
                }
                else
                {
                    isTopPanelDragged = false;
                }
            }
        }

        private void TTitulo_MouseUp(object sender, MouseEventArgs e)
        {
            if (move)
            {
                isTopPanelDragged = false;
            }
        }

        private void TTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (move)
            {
                Form _Form = this.FindForm();
                if (isTopPanelDragged)
                {
                    Point newPoint = PointToScreen(new Point(e.X, e.Y));
                    newPoint.Offset(offset);
                    _Form.Location = newPoint;
                }
            }
        }
        #region Resizeform at left button
        /// <summary>
        /// A press anywhere on the form starts a resize and records the starting point in form
        /// coordinates.
        /// </summary>
        private void _mouseDown(object sender, MouseEventArgs e)
        {
            if (resize)
            {
                resizing = true;
                last = e.Location;
            }
        }
        private void _mouseUp(object sender, MouseEventArgs e)
        {
            if (resize)
            {
                resizing = false;
            }
        }
        /// <summary>
        /// While not resizing, sets the cursor shape from an 8-px band along the right and bottom
        /// edges, using the diagonal shape where both apply. Example: on a 400×300 form, (395, 295)
        /// gives SizeNWSE, (395, 100) gives SizeWE and (100, 100) gives Default.
        /// </summary>
        private void _mouseMove(object sender, MouseEventArgs e)
        {
            if (resize)
            {
                Form _Form = this.FindForm();
                if (!resizing)
                {
                    bool a = (e.X > (_Form.Width - 8));
                    bool b = (e.Y > (_Form.Height - 8));
                    if ((a && b))
                        _Form.Cursor = Cursors.SizeNWSE;
                    else if (a)
                        _Form.Cursor = Cursors.SizeWE;
                    else if (b)
                        _Form.Cursor = Cursors.SizeNS;
                    else
                        _Form.Cursor = Cursors.Default;
                }
                else
                {
                    // While resizing, the cursor shape chosen before the press decides which
                    // dimensions change, each by the mouse delta since the last event. Example:
                    // width 400, last.X 395, e.X 405 gives width 410. Updating last keeps the
                    // deltas from adding up twice.
                    int X = _Form.Size.Width;
                    int Y = _Form.Size.Height;

                    if (_Form.Cursor.Equals(Cursors.SizeNWSE))
                        _Form.Size = new Size((X + (e.Location.X - last.X)), (Y + (e.Location.Y - last.Y)));
                    else if (_Form.Cursor.Equals(Cursors.SizeWE))
                        _Form.Size = new Size((X + (e.Location.X - last.X)), Y);
                    else if (_Form.Cursor.Equals(Cursors.SizeNS))
                        _Form.Size = new Size(X, (Y + (e.Location.Y - last.Y)));

                    last = e.Location;
                }
            }
        }
        #endregion
        #region CONTROL
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                brushy.Dispose();
                myPen.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Fixes the bar height at 40 through the minimum and maximum sizes, with a minimum width
        /// of 200, and hooks the paint and bar mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Title
            // 
            BackColor = Color_Principal;
            MaximumSize = new Size(0, 40);
            MinimumSize = new Size(200, 40);
            Size = new Size(400, 40);
            Paint += new PaintEventHandler(TitleBar_Paint);
            MouseDown += new MouseEventHandler(TitleBar_MouseDown);
            MouseMove += new MouseEventHandler(TitleBar_MouseMove);
            MouseUp += new MouseEventHandler(TitleBar_MouseUp);
            ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
