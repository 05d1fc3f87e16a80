/*
 * Wraps a borderless TextBox inside a custom-painted control that draws a rounded fill and outline
 * behind it. Typed text flows from the inner box into this control's Text through
 * OnBaseTextChanged, and Text set from outside is pushed back into the inner box, so the two stay
 * equal. A Label placed inside the inner box shows the placeholder while the text is empty or only
 * whitespace, and hides when the box is entered. Most property setters store a backing field and
 * forward it to the inner box only when it exists, because the Font setter runs in the constructor
 * before the box is built. OnResize and the Multiline and Font setters keep the box's position and
 * height in step with the outer size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelveVo
{
    // Control TextBox RoundBorder
    [Description("Permite al usuario ingresar texto."), DefaultEvent("TextChanged")]
    public class WelveVoTextBoxRound : Control
    {
        #region Paint Control By
        /// <summary>
        /// Each CreateRound call replaces this field with a new path, so it only ever holds the
        /// most recently built path.
        /// </summary>
        GraphicsPath CreateRoundPath;
        Rectangle CreateRoundRectangle;

        /// <summary>
        /// Stores the rectangle in CreateRoundRectangle and delegates to the Rectangle overload.
        /// OnPaint passes Width - 1 and Height - 1 so the outline fits inside the client area: with
        /// Width 150, the right edge lands on x = 149.
        /// </summary>
        public GraphicsPath CreateRound(int x, int y, int width, int height, int slope)
        {
            CreateRoundRectangle = new Rectangle(x, y, width, height);
            return CreateRound(CreateRoundRectangle, slope);
        }

        /// <summary>
        /// slope is the side of each corner arc's bounding square, so it is a diameter, not a
        /// radius. The arcs run clockwise from the top-left at 180°, each sweeping 90°, and GDI+
        /// joins consecutive arcs with straight edges; CloseFigure adds the last left edge.
        /// Example: r = (0, 0, 149, 29) with slope 6 puts the top-right arc's box at x = 143.
        /// </summary>
        public GraphicsPath CreateRound(Rectangle r, int slope)
        {
            CreateRoundPath = new GraphicsPath(FillMode.Winding);
            CreateRoundPath.AddArc(r.X, r.Y, slope, slope, 180, 90);
            CreateRoundPath.AddArc(r.Right - slope, r.Y, slope, slope, 270, 90);
            CreateRoundPath.AddArc(r.Right - slope, r.Bottom - slope, slope, slope, 0, 90);
            CreateRoundPath.AddArc(r.X, r.Bottom - slope, slope, slope, 90, 90);
            CreateRoundPath.CloseFigure();
            return CreateRoundPath;
        }
        #endregion

        /// <summary>
        /// Placeholder label. It is added as a child of the inner TextBox, so it sits at the box's
        /// top-left over its text area.
        /// </summary>
        private Label labelPlace = new Label();

        /// <summary>
        /// Outline pen used by OnPaint; the BorderColor setter replaces it.
        /// </summary>
        Pen myPen = new Pen(Color.FromArgb(212, 212, 212), 1);

        /// <summary>
        /// Fill brush for the rounded shape; MainColor and enable-state changes replace it.
        /// </summary>
        Brush myBrush = new SolidBrush(Color.White);

        public WelveVoTextBoxRound()
        {
            // Creates the components container that Dispose later releases.
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Base is still null at this point, so only the outer font changes; the null check in
            // the Font setter is what lets this line run.
            Font = new Font("Segoe UI", 9);

            // The inner box copies the current backing-field defaults. It has no border of its
            // own, so only the painted rounded outline shows. Its location is provisional;
            // OnResize repositions it.
            Base = new TextBox()
            {
                Font = Font,
                Text = Text,
                ForeColor = Color.Black,
                BackColor = Color.White,
                MaxLength = _MaxLength,
                Multiline = _Multiline,
                ReadOnly = _ReadOnly,
                UseSystemPasswordChar = _UseSystemPasswordChar,
                BorderStyle = BorderStyle.None,
                Location = new Point(10, 8),
                Width = this.Width - 12,

            };
            // A single-line TextBox gets its height from its font, so the outer height is derived
            // from it plus 7 (an inner height of 16 gives 23). A multiline box is sized to the
            // outer height instead.
            if (_Multiline)
            {
                Base.Height = this.Height - 7;
            }
            else
                this.Height = Base.Height + 7;

            Base.TextChanged += OnBaseTextChanged;
            Base.KeyDown += OnBaseKeyDown;
            Base.EnabledChanged += OnBaseEnabledChanged;

            // This overrides any height derived above and raises OnResize. For single-line text,
            // OnResize then centres the box: if it is 16 px tall, y = (30 - 16) / 2 = 7.
            Size = new Size(150, 30);


            Base.Enter += Base_Enter;
            Base.Leave += Base_Leave;
            // Clicking the placeholder does the same as entering the box: it focuses the box and
            // hides the label.
            labelPlace.Click += Base_Enter;

            Base.KeyPress += Base_KeyPress;


            labelPlace.BackColor = Color.Transparent;
            labelPlace.ForeColor = PlaceHolderColor;
            labelPlace.Text = PlaceHolder;
            labelPlace.AutoSize = true;
            // As a child of Base, the label is clipped to and moves with the inner box.
            Base.Controls.Add(labelPlace);
        }


        /// <summary>
        /// Focus() reaches OnGotFocus, which moves focus into Base. The selection properties then
        /// forward to Base, selecting from 0 for TextLength characters.
        /// </summary>
        public void SelectAll()
        {
            Focus();
            SelectionStart = 0;
            SelectionLength = TextLength;
        }


        /// <summary>
        /// Changes each typed character before the TextBox inserts it, so CharacterCasing affects
        /// keystrokes only; text assigned through Text is stored unchanged. The modified args are
        /// then raised as this control's own KeyPress, so subscribers see the converted character
        /// and can still set Handled.
        /// </summary>
        private void Base_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_characterCasing == CharacterCasing.Lower)
            {
                e.KeyChar = Char.ToLower(e.KeyChar);
            }
            else if (_characterCasing == CharacterCasing.Upper)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
            }
            OnKeyPress(e);
        }

        /// <summary>
        /// When focus leaves, the placeholder returns only if the text is empty or whitespace.
        /// </summary>
        private void Base_Leave(object sender, EventArgs e)
        {
            if (Text.Trim() == "")
            {
                labelPlace.Visible = true;
            }

        }

        /// <summary>
        /// Shared by Base.Enter and the label's Click. The explicit Focus call matters for the
        /// label path, where focus is not yet in Base.
        /// </summary>
        private void Base_Enter(object sender, EventArgs e)
        {
            Base.Focus();

            labelPlace.Visible = false;
        }


        /// <summary>
        /// Chooses the fill by this control's Enabled state. Disabled uses a fixed grey for both
        /// the brush and the inner background. Enabled restores MainColor, and Invalidate repaints
        /// the rounded fill.
        /// </summary>
        void OnBaseEnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                myBrush.Dispose();
                myBrush = new SolidBrush(Color.FromArgb(234, 234, 234));
                Base.BackColor = Color.FromArgb(234, 234, 234);
                Invalidate();
            }
            if (Enabled)
            {
                myBrush.Dispose();
                myBrush = new SolidBrush(MainColor);
                Base.BackColor = MainColor;
                colorBack = MainColor;
                Invalidate();
            }

        }

        /// <summary>
        /// Keeps this control's Text equal to what was typed. The Text override also writes the
        /// value back into Base.
        /// </summary>
        void OnBaseTextChanged(object s, EventArgs e)
        {
            Text = Base.Text;
            Base.BringToFront();

            // When the text becomes empty, for example after Clear or deleting everything, focus
            // and the caret go back to the start of the inner box.
            if (Text.Length == 0)
            {
                Base.Focus();
                Base.SelectionStart = 0;
                Base.SelectionLength = 0;
                Base.Select();
            }

            // The placeholder tracks whether the text is blank after trimming. Whitespace-only
            // text counts as blank.
            if (Text.Trim() == "")
            {
                labelPlace.Visible = true;

            }
            else
            {
                labelPlace.Visible = false;
            }
        }

        /// <summary>
        /// Ctrl+A selects everything in the inner box. SuppressKeyPress keeps the key from
        /// producing a character or reaching Base_KeyPress.
        /// </summary>
        void OnBaseKeyDown(object s, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                Base.SelectAll();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// The box is inset 10 px on the left and sized Width - 12. Single-line text is centred
        /// vertically: with Height 30 and a 16-px box, y = 7. Multiline text is pinned at (3, 3)
        /// with height Height - 7. The first Location assignment is always overwritten by one of
        /// the branches.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            Base.Location = new Point(10, 8);
            Base.Width = Width - 12;
            if (_Multiline)
            {
                Base.Height = Height - 7;
                Base.Location = new Point(3, 3);

            }
            else
                Base.Location = new Point(10, (this.Height - Base.Height) / 2);
            base.OnResize(e);
        }

        public enum Character_Casing { Normal, Upper, Lower }
        /// <summary>
        /// Read by Base_KeyPress; with Normal, characters pass through unchanged.
        /// </summary>
        CharacterCasing _characterCasing = CharacterCasing.Normal;


        Color colorBorder = Color.FromArgb(212, 212, 212);
        [Description("Cambiar Color del Borde | Change the border color "), Category("Custom")]
        public Color BorderColor
        {
            get { return colorBorder; }
            set
            {
                colorBorder = value;
                // A new pen replaces the old one on each set; OnPaint uses it on the repaint that
                // Invalidate requests.
                myPen.Dispose();
                myPen = new Pen(colorBorder);
                this.Update();
                this.Invalidate();
            }
        }

        [Description("Indica si los caracteres deben dejarse tal cual, o poner en mayúsculas o minúsculas."), Category("Behavior")]
        [Browsable(true), DefaultValue(typeof(CharacterCasing), "Normal")]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return _characterCasing;
            }

            set
            {
                // An unchanged value returns early and skips the repaint.
                if (_characterCasing == value) return;

                _characterCasing = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Backing field for MainColor; OnBaseEnabledChanged reapplies it when the control is
        /// enabled again.
        /// </summary>
        Color colorBack = Color.White;
        [Description("Establece el Color principal del control | Set the Main color of the control"), Category("Custom")]
        public Color MainColor
        {
            get { return colorBack; }
            set
            {
                // Sets both the painted fill and the inner box background, so the box blends into
                // the rounded shape.
                myBrush.Dispose();
                myBrush = new SolidBrush(value);
                Base.BackColor = value;
                colorBack = value;
                this.Update();
                this.Invalidate();
            }
        }

        private string textPlaceHolder = "";
        [Description("Establece un texto Informativo al control | Set a informative text for the control"), Category("Custom")]
        public string PlaceHolder
        {
            get { return textPlaceHolder; }
            set
            {
                textPlaceHolder = value;
                labelPlace.Text = textPlaceHolder;
                // Shows the label only when the text is blank; with text present, its visibility
                // is left as it was.
                if (Text.Trim() == "")
                {
                    labelPlace.Visible = true;
                }
                this.Update();
                this.Invalidate();
            }
        }

        private Color placeHolderColor = SystemColors.GrayText;
        [Description("Establece el color del texto Informativo. | Set the color of a informative text."), Category("Custom")]
        public Color PlaceHolderColor
        {
            get { return placeHolderColor; }
            set
            {
                placeHolderColor = value;
                labelPlace.ForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The inner TextBox that does the editing. It is created in the constructor and added to
        /// Controls in InitLayout. The ForeColor, Selection and TextLength members use it without a
        /// null check, so they require construction to have finished.
        /// </summary>
        TextBox Base;
        HorizontalAlignment _TextAlign = HorizontalAlignment.Left;
        public HorizontalAlignment TextAlign
        {
            get { return _TextAlign; }
            set
            {
                _TextAlign = value;
                if (Base != null)
                {
                    Base.TextAlign = value;
                }
            }
        }

        /// <summary>
        /// 32767 is the same default that a standard TextBox uses.
        /// </summary>
        int _MaxLength = 32767;
        public int MaxLength
        {
            get { return _MaxLength; }
            set
            {
                _MaxLength = value;
                if (Base != null)
                {
                    Base.MaxLength = value;
                }
            }
        }

        bool _ReadOnly;
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                if (Base != null)
                {
                    Base.ReadOnly = value;
                }
            }
        }

        bool _UseSystemPasswordChar;
        public bool UseSystemPasswordChar
        {
            get { return _UseSystemPasswordChar; }
            set
            {
                _UseSystemPasswordChar = value;
                if (Base != null)
                {
                    Base.UseSystemPasswordChar = value;
                }
            }
        }

        /// <summary>
        /// Forwards focus into Base. A zero selection length leaves the caret at SelectionStart
        /// rather than selecting the text.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Base.Focus();
            Base.SelectionLength = 0;
        }

        bool _Multiline;
        public bool Multiline
        {
            get { return _Multiline; }
            // Multiline fills the outer height less 7 at (3, 3). Single-line shrinks the outer
            // height to the box height plus 7; that raises OnResize, and the (6, 3) position set
            // afterwards stays until the next resize.
            set
            {
                _Multiline = value;
                if (Base != null)
                {
                    Base.Multiline = value;
                    if (value)
                    {
                        Base.Height = Height - 7;
                        Base.Location = new Point(3, 3);
                    }
                    else
                    {
                        Height = Base.Height + 7;
                        Base.Location = new Point(6, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps base.Text and Base.Text equal. The null check covers assignments made before Base
        /// is created.
        /// </summary>
        public override string Text
        {
            set
            {
                base.Text = value;
                if (Base != null)
                {
                    Base.Text = value;
                }
            }
            get
            {
                return base.Text;
            }
        }

        /// <summary>
        /// Forwards to Base without a null check, so it relies on Base already existing.
        /// </summary>
        public override Color ForeColor
        {
            set
            {
                base.ForeColor = value;
                Base.ForeColor = value;
            }
            get
            {
                return base.ForeColor;
            }
        }

        /// <summary>
        /// Resets the box position and width. For single-line text, it derives the outer height
        /// from the new box height (a 20-px box gives 27), which raises OnResize and re-centres the
        /// box.
        /// </summary>
        public override Font Font
        {
            set
            {
                base.Font = value;
                if (Base != null)
                {
                    Base.Font = value;
                    Base.Location = new Point(6, 3);
                    Base.Width = Width - 12;
                    if (!_Multiline)
                        Height = Base.Height + 7;
                }
            }
            get
            {
                return base.Font;
            }
        }

        /// <summary>
        /// Hidden from the designer; OnPaint clears with this colour, so it shows only in the
        /// corners outside the rounded path.
        /// </summary>
        [Browsable(false)]
        public new Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        /// <summary>
        /// Forwards to Base. Invalidate repaints the outer control.
        /// </summary>
        public int SelectionStart
        {
            get { return Base.SelectionStart; }
            set
            {
                Base.SelectionStart = value;
                Invalidate();
            }
        }
        public int SelectionLength
        {
            get { return Base.SelectionLength; }
            set
            {
                Base.SelectionLength = value;
                Invalidate();
            }
        }
        public int TextLength { get { return Base.TextLength; } }

        public void ScrollToCaret()
        {
            Base.ScrollToCaret();
        }

        /// <summary>
        /// Setting Base.Text fires OnBaseTextChanged, which mirrors the empty text, refocuses the
        /// box and shows the placeholder.
        /// </summary>
        public void Clear()
        {
            Base.Text = string.Empty;
        }

        /// <summary>
        /// Clears to BackColor, then fills and outlines the same rounded path with a 6-px corner
        /// size. HighQuality smoothing antialiases the arcs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (GraphicsPath Path = CreateRound(0, 0, Width - 1, Height - 1, 6))
                e.Graphics.FillPath(myBrush, Path);
            using (GraphicsPath Path = CreateRound(0, 0, Width - 1, Height - 1, 6))
                e.Graphics.DrawPath(myPen, Path);

            base.OnPaint(e);

            // When Text equals the control's Name, it is cleared on paint, so text matching the
            // Name never stays displayed.
            if (Text == Name)
            {
                Text = "";
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// InitLayout can run more than once, so the Contains check keeps Base from being added
        /// twice.
        /// </summary>
        protected override void InitLayout()
        {
            if (!Controls.Contains(Base))
            {
                Controls.Add(Base);
            }
            base.InitLayout();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                myPen.Dispose();
                myBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
