/*
 * Checks two combo boxes that drop down an IDTreeView: the IDComboBoxTreeView control and the
 * IDToolStripComboBoxTreeView tool strip item, whose hosted Control is reached as a
 * ComboBoxTreeView. Each test adds a root and a child by id, shows its host in a form, opens the
 * drop-down and simulates a left click on the child node. It then expects the child's text in the
 * box and the drop-down closed. Both tests end in AssertForwarded, which sets ids, hover time and
 * a processor on the combo and reads them back from its tree.
 */
using System.Windows.Forms;
using IDControls;
using Xunit;

public class ComboBoxTreeViewTests
{
    [Fact]
    public void ComboBoxTreeViewDropsTheTreeAndShowsTheChosenNode()
    {
        var combo = new IDComboBoxTreeView();
        var root = (TreeNode)combo.AddItem(1, "root");
        var child = (TreeNode)combo.AddItem(root, 2, "child");
        Assert.Same(root, child.Parent);
        Assert.Equal(2, combo[child]);
        // The combo's indexer writes through to its TreeView: the id 3 set here is read back from
        // combo.TreeView for the same node object.
        combo[root] = 3;
        Assert.Equal(3, combo.TreeView[root]);

        using (UI.Show(combo))
        {
            combo.DroppedDown = true;
            // Pumps pending window messages so the drop-down has been handled before the
            // visibility checks run.
            Application.DoEvents();
            Assert.True(combo.DroppedDown);
            Assert.True(combo.TreeView.Visible);
            UI.Raise(combo.TreeView, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(child, MouseButtons.Left, 1, 0, 0));
            Assert.Equal("child", combo.Text);
            Assert.False(combo.DroppedDown);
            AssertForwarded(combo, combo.TreeView);
        }
    }

    [Fact]
    public void ToolStripComboBoxTreeViewDropsTheTreeAndShowsTheChosenNode()
    {
        var item = new IDToolStripComboBoxTreeView();
        var strip = new ToolStrip();
        strip.Items.Add(item);
        var root = (TreeNode)item.AddItem(null, 1, "root");
        var child = (TreeNode)item.AddItem(root, 2, "child");
        Assert.Equal(2, item[child]);

        using (UI.Show(strip))
        {
            var combo = (ComboBoxTreeView)item.Control;
            combo.DroppedDown = true;
            Application.DoEvents();
            Assert.True(item.TreeView.Visible);
            UI.Raise(item.TreeView, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(child, MouseButtons.Left, 1, 0, 0));
            Assert.Equal("child", item.Text);
            Assert.False(combo.DroppedDown);
            AssertForwarded(item, item.TreeView);
        }
    }

    /// <summary>
    /// Uses only the IIdControl interface, so either host fits. Ids set on the host must show on
    /// the tree, host and tree must share one Parameter object, and hover time and hover events
    /// must pass through.
    /// </summary>
    private static void AssertForwarded(IIdControl control, IDTreeView tree)
    {
        control.ObjectId = 8;
        control.ClassId = 9;
        Assert.Equal(new long[] { 8, 9 }, new[] { tree.ObjectId, tree.ClassId });
        Assert.Same(tree.Parameter, control.Parameter);
        control.SetHoverTime(300);
        Assert.Equal(300, tree.HoverTime);
        var processer = new RecordingProcesser();
        control.AttachMessageProcesser(processer);
        // SetHoverTime raises the processor's OnSetHoverTime event; 500 on the tree shows that
        // attaching subscribed a handler that sets the tree's HoverTime.
        processer.SetHoverTime(500);
        Assert.Equal(500, tree.HoverTime);
        UI.Raise(tree, "OnMouseHover", System.EventArgs.Empty);
        Assert.Equal(new[] { "MouseHover" }, processer.Calls);
    }
}
