/*
 * Hosts a new ComboBoxTreeView as a ToolStrip item and exposes its tree, so nodes are added
 * through TreeView.
 */
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// A ComboBoxTreeView on a ToolStrip.
    /// </summary>
    public class ToolStripComboBoxTreeView : ToolStripControlHost
    {
        public ToolStripComboBoxTreeView() : base(new ComboBoxTreeView())
        {
        }

        public IDTreeView TreeView
        {
            get { return ((ComboBoxTreeView)Control).TreeView; }
        }
    }
}
