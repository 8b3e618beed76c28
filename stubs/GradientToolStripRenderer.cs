// Stand-in for the gradient renderer of the Windows Forms samples that GradientHeaderStrip uses.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.Samples
{
    /// <summary>
    /// Paints a tool strip's background as a vertical gradient.
    /// </summary>
    public class GradientToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(bounds,
                SystemColors.ControlLightLight, SystemColors.ControlDark, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
        }
    }
}
