/*
 * Checks what the custom-painted controls draw by snapping each hosted control to a bitmap, then
 * reading single pixels or counting them in small areas. The range rules of their value properties
 * are checked too. The round button's corners, the circular picture's clip and border, the
 * progress bar's fill, the separator's line and the tab control's underline are compared with the
 * colours the test set. Grid colours are read back from the cell styles after a paint. The
 * progress bar test counts the process threads before and after closing its form.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WelveVo.Tests
{
    public class PaintTests
    {
        static readonly Color Blue = Color.FromArgb(0, 122, 204);
        static readonly Color Red = Color.FromArgb(220, 20, 60);

        [Fact]
        public void RoundButtonFillsARoundedShapeInMainColor()
        {
            WelveVoButtonRound normal = new WelveVoButtonRound { MainColor = Red, Text = "OK", Size = new Size(135, 33), Location = new Point(10, 10) };
            // Both buttons are 33 high: Normal rounds the corners by (33 − 1) / 8 = 4 pixels,
            // Strong by (33 − 1) / 2 = 16, which gives round ends.
            WelveVoButtonRound strong = new WelveVoButtonRound { MainColor = Red, Text = "OK", Size = new Size(135, 33), Location = new Point(10, 60), Radius = WelveVoButtonRound.Radius_Type.Strong };
            int clicks = 0;
            strong.Click += (s, e) => clicks++;
            Ui.Host(normal, strong);

            Rectangle corner = new Rectangle(0, 0, 8, 8);
            using (Bitmap n = Ui.Snap(normal))
            using (Bitmap s = Ui.Snap(strong))
            {
                // (10, 16) lies on the middle row just inside the round left end, so it is filled.
                Assert.True(Ui.Same(Red, s.GetPixel(10, 16)));
                // Outside the round left end, with no stray edge along x 0.
                Assert.False(Ui.Same(Red, s.GetPixel(0, 8)));
                // A bigger radius cuts more out of the top-left 8 × 8 corner, so Strong leaves
                // fewer red pixels there than Normal.
                Assert.True(Ui.Count(s, corner, c => Ui.Same(Red, c)) < Ui.Count(n, corner, c => Ui.Same(Red, c)));
            }
            Ui.Click(strong);
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void GridColoursReachTheCellStylesOnPaint()
        {
            WelveVoGridView grid = new WelveVoGridView { ColumnCount = 2, RowCount = 3 };
            Ui.Host(grid);
            // The colours are set after hosting, and the pump lets a paint pass before the cell
            // styles are read.
            grid.HeaderColor = Red;
            grid.RowsColor = Color.Honeydew;
            grid.AlternatingRowsColor = Color.Lavender;
            grid.SelectionColor = Color.Gold;
            Ui.Pump(100);
            // HeaderColor reaches both header styles, and SelectionColor reaches the selection of
            // the rows and of the row headers.
            Assert.Equal(Red, grid.ColumnHeadersDefaultCellStyle.BackColor);
            Assert.Equal(Red, grid.RowHeadersDefaultCellStyle.BackColor);
            Assert.Equal(Color.Honeydew, grid.RowsDefaultCellStyle.BackColor);
            Assert.Equal(Color.Lavender, grid.AlternatingRowsDefaultCellStyle.BackColor);
            Assert.Equal(Color.Gold, grid.RowsDefaultCellStyle.SelectionBackColor);
            Assert.Equal(Color.Gold, grid.RowHeadersDefaultCellStyle.SelectionBackColor);
        }

        [Fact]
        public void CircularPictureClipsTheImageToAnEllipseWithABorder()
        {
            Bitmap image = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Lime);
            WelveVoPictureCircular picture = new WelveVoPictureCircular { Image = image, Size = new Size(100, 100), BorderColor = Red, BorderWeight = 4 };
            Form form = Ui.Host(picture);
            using (Bitmap bmp = Ui.Snap(picture))
            {
                // The 10 × 10 lime image still covers the centre of the 100 × 100 control.
                Assert.True(Ui.Same(Color.Lime, bmp.GetPixel(50, 50)));
                // (50, 4), near the top middle, falls on the red border.
                Assert.True(Ui.Same(Red, bmp.GetPixel(50, 4)));
                // The corner (3, 3) lies outside the ellipse and shows the host form's white.
                Assert.True(Ui.Same(form.BackColor, bmp.GetPixel(3, 3)));
            }
        }

        [Fact]
        public void CircularPictureBorderWeightAboveTheHeightFallsBackToOne()
        {
            WelveVoPictureCircular picture = new WelveVoPictureCircular { Size = new Size(50, 50), BorderWeight = 60 };
            // A weight of 60 on a control 50 high is replaced by 1.
            Assert.Equal(1, picture.BorderWeight);
        }

        [Fact]
        public void ProgressBarFillsValueOverValueMaxOfItsWidth()
        {
            int threads = Process.GetCurrentProcess().Threads.Count;
            // Value 20 of ValueMax 50 fills 20 / 50 × 200 = 80 pixels, so x 78 is in the fill and
            // x 82 is past it.
            WelveVoProgressBar bar = new WelveVoProgressBar { Size = new Size(200, 20), ValueMax = 50, Value = 20, MainColor = Color.White, ProgressBarColor = Red };
            // Four bars, so a thread left behind by each bar would push the count past two above
            // the start.
            Form form = Ui.Host(bar, new WelveVoProgressBar(), new WelveVoProgressBar(), new WelveVoProgressBar());
            using (Bitmap bmp = Ui.Snap(bar))
            {
                Assert.True(Ui.Same(Red, bmp.GetPixel(78, 10)));
                Assert.True(Ui.Same(Color.White, bmp.GetPixel(82, 10)));
            }

            // Each bar animates on a thread of its own, which ends with the bar.
            form.Close();
            Ui.Pump(300);
            Assert.InRange(Process.GetCurrentProcess().Threads.Count, 0, threads + 2);
        }

        [Fact]
        public void ProgressBarKeepsValueWithinValueMax()
        {
            WelveVoProgressBar bar = new WelveVoProgressBar { Value = 80 };
            bar.Value = 120;
            // Unlike the track bar, values out of range are ignored here, not clamped: 120 and −1
            // both leave 80.
            Assert.Equal(80, bar.Value);
            bar.Value = -1;
            Assert.Equal(80, bar.Value);
            // A maximum below the value pulls the value down with it.
            bar.ValueMax = 30;
            Assert.Equal(30, bar.Value);
            bar.ValueMax = 0;
            // A maximum of 0 is refused, and ValueMax stays 30.
            Assert.Equal(30, bar.ValueMax);
        }

        [Fact]
        public void SeparatorDrawsOneLineAcrossTheMiddle()
        {
            WelveVoSeparator across = new WelveVoSeparator { Size = new Size(200, 4), Location = new Point(10, 10), MainColor = Red };
            WelveVoSeparator down = new WelveVoSeparator { Size = new Size(10, 4), Location = new Point(10, 50), Horizontal = false, MainColor = Red };
            Ui.Host(across, down);
            using (Bitmap h = Ui.Snap(across))
            using (Bitmap v = Ui.Snap(down))
            {
                // On a separator 4 high the line runs along y 2, not along the top row; the
                // vertical one runs along x 5 of its 10-pixel width.
                Assert.True(Ui.Same(Red, h.GetPixel(100, 2)));
                Assert.False(Ui.Same(Red, h.GetPixel(100, 0)));
                Assert.True(Ui.Same(Red, v.GetPixel(5, 2)));
                Assert.False(Ui.Same(Red, v.GetPixel(1, 2)));
            }
        }

        [Fact]
        public void SeparatorLineWeightIsCappedByThePaintedSize()
        {
            WelveVoSeparator across = new WelveVoSeparator { Size = new Size(200, 4) };
            across.LineWeight = 10;
            // Before the separator is hosted a weight of 10 is kept; once it has painted at 4
            // high, the same value is cut to 4.
            Assert.Equal(10, across.LineWeight);
            Ui.Host(across);
            across.LineWeight = 10;
            Assert.Equal(4, across.LineWeight);
        }

        [Fact]
        public void TabControlUnderlinesTheSelectedTab()
        {
            WelveVoTabcontrol tabs = new WelveVoTabcontrol { TabActiveColor = Red, Size = new Size(300, 140) };
            tabs.TabPages.Add("Uno");
            tabs.TabPages.Add("Dos");
            tabs.SelectedIndex = 1;
            Ui.Host(tabs);
            Rectangle second = tabs.GetTabRect(1);
            Rectangle first = tabs.GetTabRect(0);
            using (Bitmap bmp = Ui.Snap(tabs))
            {
                // Two pixels below the bottom of each tab's rectangle, under its centre, only the
                // selected second tab shows red.
                Assert.True(Ui.Same(Red, bmp.GetPixel(second.X + second.Width / 2, second.Height + 2)));
                Assert.False(Ui.Same(Red, bmp.GetPixel(first.X + first.Width / 2, first.Height + 2)));
            }
        }
    }
}
