/*
 * Header tool strip with its grip hidden, a height of 10 pixels and a GradientToolStripRenderer
 * set as its painter.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace System.Windows.Forms.Samples
{
	public class GradientHeaderStrip : ToolStrip
	{
        private GradientToolStripRenderer _renderer;

		public GradientHeaderStrip() : base()
		{
			GripStyle = ToolStripGripStyle.Hidden;
            this.Height = 10;
			_renderer = new GradientToolStripRenderer();
            Renderer = _renderer;
		}
	}
}
