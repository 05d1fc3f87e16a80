/*
 * Drives the input controls through real window messages on hosted forms. It covers the combo
 * box's start item, painting and clearing, the round text box's placeholder and casing, and the
 * track bar's knob drag and clamping. Ui.Host shows each control on a form and pumps so that it
 * paints before anything is read. Where a protected member must run directly, as the combo's
 * OnDrawItem, reflection calls it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelveVo.Tests
{
    public class InputTests
    {
        [Fact]
        public void ComboSettlesAndPaintsTheStartItem()
        {
            WelveVoCombo combo = new WelveVoCombo { Location = new Point(10, 10), Width = 150, ItemColor = Color.Crimson };
            combo.Items.AddRange(new object[] { "Uno", "Dos", "Tres" });
            Label beside = new Label { Text = "Total", Location = new Point(10, 60) };
            int paints = 0, besidePaints = 0;
            combo.Paint += (s, e) => paints++;
            beside.Paint += (s, e) => besidePaints++;
            Ui.Host(combo, beside);
            // Set after hosting, so the change happens on a live control that has already painted.
            combo.StartIndex = 1;
            // The count is reset so that only paints after the change are measured.
            paints = 0;
            Ui.Pump(500);
            // Between one and ten paints in half a second: the combo repaints for the change
            // without repainting over and over, and the label beside it still gets painted.
            Assert.InRange(paints, 1, 10);
            Assert.True(besidePaints > 0);
            Assert.Equal("Dos", combo.Text);
            // From x 5 to 20 pixels short of the right edge, and 2 pixels in from the top and the
            // bottom.
            Rectangle textArea = new Rectangle(5, 2, combo.Width - 25, combo.Height - 4);
            // Dark pixels in that area mean the text of the start item was drawn.
            using (Bitmap bmp = Ui.Snap(combo)) Assert.True(Ui.Count(bmp, textArea, c => c.GetBrightness() < 0.4f) > 0);

            // The selected row of the list is filled with ItemColor.
            using (Bitmap row = new Bitmap(150, 25))
            using (Graphics g = Graphics.FromImage(row))
            {
                DrawItemEventArgs e = new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 150, 25), 1, DrawItemState.Selected);
                // OnDrawItem is protected, so reflection calls ComboBox's method on the combo,
                // with row 1 marked selected.
                typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { e });
                // Pixel 140 lies near the right end of the row, so the fill covers the row's width
                // and not just the text.
                Assert.True(Ui.Same(Color.Crimson, row.GetPixel(140, 12)));
            }

            // An index past the three items leaves the selection at 1.
            combo.StartIndex = 7;
            Assert.Equal(1, combo.SelectedIndex);
            combo.Clear();
            Assert.Empty(combo.Items);
            // After Clear no dark pixels remain in the text area.
            using (Bitmap bmp = Ui.Snap(combo)) Assert.Equal(0, Ui.Count(bmp, textArea, c => c.GetBrightness() < 0.4f));
        }

        [Fact]
        public void RoundTextBoxShowsThePlaceholderAndCasesTypedKeys()
        {
            WelveVoTextBoxRound box = new WelveVoTextBoxRound { PlaceHolder = "Nombre", CharacterCasing = CharacterCasing.Upper, Location = new Point(10, 10) };
            // The button takes the focus, which would hide the placeholder.
            Ui.Host(new Button(), box);
            // The placeholder label is a child of the inner TextBox, not of the round box.
            TextBox inner = box.Controls.OfType<TextBox>().Single();
            Label placeholder = inner.Controls.OfType<Label>().Single();
            Assert.True(placeholder.Visible);
            Assert.Equal("Nombre", placeholder.Text);

            // A WM_CHAR for 'a' goes to the inner box, which upper-cases it, and box.Text reads
            // the inner text.
            Ui.Send(inner, Ui.WM_CHAR, 'a');
            Assert.Equal("A", box.Text);
            Assert.False(placeholder.Visible);

            box.Clear();
            Assert.Equal("", inner.Text);
            Assert.Equal("", box.Text);
            Assert.True(placeholder.Visible);

            // Text of only spaces still counts as empty for the placeholder.
            box.Text = "  ";
            Assert.True(placeholder.Visible);
        }

        [Fact]
        public void TrackBarKnobDragSetsValue()
        {
            WelveVoTrackBar track = new WelveVoTrackBar { Size = new Size(221, 41), ValueMaximum = 10, Value = 5 };
            int changes = 0;
            track.ValueChanged += () => changes++;
            Ui.Host(track);
            // The knob of Value 5 sits at x 110 of the 200-pixel inner bar that starts at x 10.
            Ui.Drag(track, new Point(110, 20), new Point(170, 20));
            // Dragging the knob from 110 to 170 covers 60 of 200 pixels, which is 60 / 200 × 10 =
            // 3 steps: 5 + 3 = 8.
            Assert.Equal(8, track.Value);
            Assert.True(changes > 0);

            // A press away from the knob does not drag it.
            Ui.Drag(track, new Point(30, 20), new Point(60, 20));
            Assert.Equal(8, track.Value);
        }

        [Fact]
        public void TrackBarClampsValue()
        {
            WelveVoTrackBar track = new WelveVoTrackBar { ValueMaximum = 10 };
            track.Value = 15;
            // Values out of range are clamped to the range from 0 to ValueMaximum, and lowering
            // the maximum below the value pulls the value down: 7 becomes 4.
            Assert.Equal(10, track.Value);
            track.Value = -3;
            Assert.Equal(0, track.Value);
            track.Value = 7;
            track.ValueMaximum = 4;
            Assert.Equal(4, track.Value);
        }
    }
}
