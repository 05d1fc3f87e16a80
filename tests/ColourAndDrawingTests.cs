/*
 * Checks the colour helper and the drawing helpers without showing any window. MBColor is built
 * either from a Color or from alpha, hue, saturation and brightness, and its getters and GetColor
 * are compared with exact values. The path builders in DesignFunctions are checked by their bounds
 * and by which points fall inside them, and ToPen by the colour of the pen it returns. Each test
 * stands alone and shares no state with the others.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;

namespace WelveVo.Tests
{
    public class ColourAndDrawingTests
    {
        [Fact]
        public void ColourGoesToHueSaturationBrightnessAndBack()
        {
            // Hue 47 lies in the upper half of sector 0, 340 in sector 5, 200 in sector 3, 100 in 1.
            MBColor amber = new MBColor(Color.FromArgb(255, 200, 0));
            // Hue of (255, 200, 0) is 60 × 200 / 255 ≈ 47.06, read back as the whole number 47;
            // full red makes saturation and brightness 100.
            Assert.Equal(47u, amber.GetHue());
            Assert.Equal(100u, amber.GetSaturation());
            Assert.Equal(100, amber.GetBrightness());
            // GetColor must give back the exact starting colour even though the hue read back was
            // rounded to 47.
            Assert.Equal(Color.FromArgb(255, 200, 0), amber.GetColor());
            // Just below 360 the hue rounds to 0, not to a 360 that GetColor has no sector for.
            Assert.Equal(0u, new MBColor(Color.FromArgb(255, 0, 1)).GetHue());

            // Sector 5 at hue 340: red full, green 0, blue 255 × (360 − 340) / 60 = 85.
            Assert.Equal(Color.FromArgb(255, 0, 85), new MBColor(255, 340, 100, 100).GetColor());
            // (0, 170, 255) has hue 240 − 60 × 170 / 255 = 200 and comes back unchanged.
            Assert.Equal(Color.FromArgb(0, 170, 255), new MBColor(Color.FromArgb(0, 170, 255)).GetColor());
            // (85, 255, 0) has hue 120 − 60 × 85 / 255 = 100.
            Assert.Equal(Color.FromArgb(85, 255, 0), new MBColor(Color.FromArgb(85, 255, 0)).GetColor());
        }

        [Fact]
        public void GreyHasNoHueNorSaturation()
        {
            MBColor grey = new MBColor(Color.FromArgb(128, 128, 128));
            Assert.Equal(0u, grey.GetHue());
            // Equal channels give no spread, so hue and saturation both read 0 and GetColor
            // returns the grey itself.
            Assert.Equal(0, grey.GetSaturation());
            Assert.Equal(Color.FromArgb(128, 128, 128), grey.GetColor());
        }

        [Fact]
        public void SetBrightnessDarkensOnGetColor()
        {
            MBColor red = new MBColor(Color.FromArgb(255, 0, 0));
            red.SetBrightness(50);
            // Half brightness takes 255 to 127.5, which comes back as 128, not a truncated 127.
            Assert.Equal(Color.FromArgb(128, 0, 0), red.GetColor());
            red.SetBrightness(150);
            // Setting 150 returns full red rather than 255 × 1.5, so brightness above 100 does not
            // push a channel past 255.
            Assert.Equal(Color.FromArgb(255, 0, 0), red.GetColor());
        }

        [Fact]
        public void RoundRectAndPillKeepTheirBounds()
        {
            Assert.Equal(new RectangleF(0, 16, 200, 8), DesignFunctions.RoundRect(new Rectangle(0, 16, 200, 8), 3).GetBounds());
            Assert.Equal(new RectangleF(5, 5, 100, 30), DesignFunctions.RoundRect(5, 5, 100, 30, 15).GetBounds());

            GraphicsPath round = DesignFunctions.Pill(new Rectangle(10, 10, 100, 20), new DesignFunctions.PillStyle { Left = true, Right = true });
            Assert.Equal(new RectangleF(10, 10, 100, 20), round.GetBounds());
            // (11, 11) sits in the corner cut away by the rounded left end, while the square-ended
            // path below keeps it.
            Assert.False(round.IsVisible(11, 11));
            GraphicsPath square = (GraphicsPath)DesignFunctions.Pill(10, 10, 100, 20, new DesignFunctions.PillStyle());
            Assert.True(square.IsVisible(11, 11));
            Assert.Equal(new RectangleF(10, 10, 100, 20), square.GetBounds());
        }

        [Fact]
        public void ToPenKeepsTheColourAndReplacesTheAlpha()
        {
            // The first overload puts the given alpha on the colour's own red, green and blue; the
            // channel-only overload gives full alpha 255.
            Assert.Equal(Color.FromArgb(50, 200, 10, 20), DesignFunctions.ToPen(50, Color.FromArgb(200, 10, 20)).Color);
            Assert.Equal(Color.FromArgb(255, 1, 2, 3), DesignFunctions.ToPen(1, 2, 3).Color);
        }
    }
}
