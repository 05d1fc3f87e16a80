/*
 * Preconfigures a DataGridView with flat borders, a 35-pixel header row and Segoe UI header text.
 * It keeps separate colours for headers, normal rows, alternating rows and selected cells. The
 * constructor builds four cell style objects and assigns them as the grid's default styles. They
 * are kept as fields so that a Paint handler, wired up in InitializeComponent, can copy the
 * current colour properties into them on every paint. The colour setters therefore mostly store a
 * value and invalidate, and the new colour reaches the cells when the grid next paints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace WelveVo
{
	[Description("Muestra un conjunto de datos con filas y columnas.")]
	public class WelveVoGridView: DataGridView {

        /// <summary>
        /// Style 1 is for alternating rows, 2 for column headers, 3 for row headers and 4 for
        /// ordinary rows. grid_Paint rewrites these exact instances, so they must stay the objects
        /// the constructor assigns.
        /// </summary>
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

        private Color _headerColor = Color.FromArgb(0, 122, 204);
        [Category("Custom"), Description("Establece el color de la cabecera de las filas y columnas. | Set the color of the header's Rows & Columns.")]
        public Color HeaderColor {
            get { return _headerColor; }
            // Besides storing the colour, this writes it straight into both header default styles,
            // so the headers change without waiting for grid_Paint.
            set {
                _headerColor = value;
                this.ColumnHeadersDefaultCellStyle.BackColor = value;
                this.RowHeadersDefaultCellStyle.BackColor = value;
                this.Invalidate();
                this.Update();
            }
        }
        private Color _rowsColor = Color.White;
		[Category("Custom"), Description("Establece el color de fondo de las filas. | Set the Back color of the Rows.")]
		public Color RowsColor {
            get { return _rowsColor; }
            // Invalidate followed by Update makes the repaint happen now, so grid_Paint runs at
            // once instead of at the next idle moment.
            set {
                _rowsColor = value;
                this.Invalidate();
                this.Update();
            }
        }

        private Color _alternatingRowsColor = Color.FromArgb(225, 225, 225);
		[Category("Custom"), Description("Establece el color de fondo de las filas impares. | Set the Back color of the impars Rows.")]
		public Color AlternatingRowsColor {
            get { return _alternatingRowsColor; }
            set {
                _alternatingRowsColor = value;
                this.Invalidate();
            }
        }
        private Color _selectionColor = Color.FromArgb(75, 158, 253);
		[Category("Custom"), Description("Establece el color de fondo de las celda seleccionadas. | Set the Back color of the Selected Cells.")]
        public Color SelectionColor {
            get { return _selectionColor; }
            set {
                _selectionColor = value;
                this.Invalidate();
            }
        }

		public WelveVoGridView()
		{
			InitializeComponent();

            // This and the 32,43,76 header colours below are only starting values. The first paint
            // replaces them with AlternatingRowsColor (225,225,225) and HeaderColor (0,122,204).
            dataGridViewCellStyle1.BackColor = Color.FromArgb(198, 201, 212);            

			AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(32, 43, 76);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9.75f);
            dataGridViewCellStyle2.ForeColor = Color.White;
            // grid_Paint never touches the column header selection colour, so SelectionColor does
            // not change it.
            dataGridViewCellStyle2.SelectionBackColor = Color.Magenta;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;

            ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            // Turned off so the header BackColor from these styles is drawn instead of the system
            // visual style.
            EnableHeadersVisualStyles = false;
            RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(32, 43, 76);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9.75f);
            dataGridViewCellStyle3.ForeColor = SystemColors.Info;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(75, 158, 253);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;

            RowHeadersDefaultCellStyle = dataGridViewCellStyle3;

            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(75, 158, 253);

            RowsDefaultCellStyle = dataGridViewCellStyle4;
            ColumnHeadersHeight = 35;
            AllowUserToResizeRows = false;

            
        }

        /// <summary>
        /// Runs on every paint. It first locks the header height so the 35 pixels set in the
        /// constructor stay fixed. It then pushes the stored colour fields into the four style
        /// objects, with SelectionColor going to both row headers and ordinary rows.
        /// </summary>
        private void grid_Paint(object sender, PaintEventArgs e)
		{
			this.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            this.dataGridViewCellStyle2.BackColor = _headerColor;
            this.dataGridViewCellStyle3.BackColor = _headerColor;
            this.dataGridViewCellStyle1.BackColor = _alternatingRowsColor;
            this.dataGridViewCellStyle4.BackColor = _rowsColor;
            this.dataGridViewCellStyle3.SelectionBackColor = _selectionColor;
            this.dataGridViewCellStyle4.SelectionBackColor = _selectionColor;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			this.Size = new Size(254, 149);
			this.Paint += grid_Paint;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
