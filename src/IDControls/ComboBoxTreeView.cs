using System.Drawing;
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// Combo box whose drop-down shows a tree; choosing a node puts its text into the box.
    /// </summary>
    public class ComboBoxTreeView : ComboBox
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        private IDTreeView treeView = new IDTreeView();
        private ToolStripControlHost treeHost;
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        private bool closedByClick = false;

        public ComboBoxTreeView()
        {
            // The box only ever holds the chosen node's text as its one item.
            DropDownStyle = ComboBoxStyle.DropDownList;
            treeView.BorderStyle = BorderStyle.None;
            treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeView_NodeMouseClick);
            treeHost = new ToolStripControlHost(treeView);
            treeHost.AutoSize = false;
            treeHost.ControlAlign = ContentAlignment.TopLeft;
            treeHost.Margin = Padding.Empty;
            treeHost.Padding = Padding.Empty;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(treeHost);
            dropDown.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
        }

        public IDTreeView TreeView
        {
            get { return treeView; }
        }

        /// <summary>
        /// Shows or closes the tree under the box, in place of the combo box's own list.
        /// </summary>
        public new bool DroppedDown
        {
            get
            {
                return dropDown.Visible;
            }
            set
            {
                if (!value)
                {
                    dropDown.Close();
                    return;
                }
                treeHost.Size = new Size(Width, treeView.ItemHeight * 12);
                dropDown.Show(this, new Point(0, Height));
                treeView.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The drop-down is a window of its own, not a child of the box.
            if (disposing)
                dropDown.Dispose();
            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)
        {
            // A click on the box drops the tree down instead of the combo box's own list.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                Focus();
                if (!closedByClick)
                    DroppedDown = !DroppedDown;
                closedByClick = false;
                return;
            }
            base.WndProc(ref m);
        }

        private void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // A click on the box while the tree is down closes the tree before the box sees the
            // click, which then must not drop it down again.
            closedByClick = e.CloseReason == ToolStripDropDownCloseReason.AppClicked
                && ClientRectangle.Contains(PointToClient(Cursor.Position));
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Items.Clear();
            Items.Add(e.Node.Text);
            SelectedIndex = 0;
            DroppedDown = false;
        }
    }
}
