/*
 * Checks that GradientHeaderStrip hides its grip and paints a vertical gradient. It renders a
 * 40-pixel-high strip into a bitmap and compares the top and bottom pixels of the middle column
 * with two system colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Samples;
using Xunit;

public class GradientHeaderStripTests
{
    private static void Near(Color expected, Color actual)
    {
        // A loose match: the summed R, G and B differences must stay below 30, so (250,250,250)
        // against (255,255,255) passes with a sum of 15.
        Assert.True(Math.Abs(expected.R - actual.R) + Math.Abs(expected.G - actual.G) + Math.Abs(expected.B - actual.B) < 30,
            expected + " != " + actual);
    }

    [Fact]
    public void HeaderStripHasNoGripAndPaintsAGradient()
    {
        var strip = new GradientHeaderStrip { Dock = DockStyle.Top, AutoSize = false, Height = 40 };
        Assert.Equal(ToolStripGripStyle.Hidden, strip.GripStyle);
        using (UI.Show(strip))
        using (var bitmap = new Bitmap(strip.Width, strip.Height))
        {
            strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
            int x = strip.Width / 2;
            Near(SystemColors.ControlLightLight, bitmap.GetPixel(x, 0));
            Near(SystemColors.ControlDark, bitmap.GetPixel(x, strip.Height - 3));
        }
    }
}
