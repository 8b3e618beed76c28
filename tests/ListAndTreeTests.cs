/*
 * Checks the id-bearing IDListView, IDTreeView and IDTreeListView. Each test adds items by id and
 * text, then reads and writes ids through the indexer, which the asserts show stored as a long in
 * Tag. It then shows the control, attaches a RecordingProcesser and raises mouse, drag and expand
 * events to check which processor calls arrive, in what order, and which tooltip follows the item
 * under the mouse. GetNode is checked for a depth-first search that also copes with a node without
 * an id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IDControls;
using Xunit;

public class ListAndTreeTests
{
    [Fact]
    public void ListViewItemsCarryIdsTooltipsAndProcessorEvents()
    {
        var list = new IDListView { View = View.Details };
        list.Columns.Add("name", 100);
        var first = (ListViewItem)list.AddItem(11, "first");
        var second = (ListViewItem)list.AddItem(12, "second");
        second.ToolTipText = "tip";
        // The indexer takes either the item or its index: list[1] reads the second item.
        Assert.Equal(11, list[first]);
        Assert.Equal(12, list[1]);
        list[0] = 21;
        list[second] = 22;
        // Both writes land in the items' Tag as longs.
        Assert.Equal(new long[] { 21, 22 }, new[] { (long)first.Tag, (long)second.Tag });

        using (UI.Show(list))
        {
            var processer = new RecordingProcesser();
            list.AttachMessageProcesser(processer);
            // Attached twice, yet each event is expected once in Calls.
            list.AttachMessageProcesser(processer);
            // A move over the second row copies its ToolTipText to the list; a point near the
            // bottom, below the two rows, clears it to an empty string.
            UI.Raise(list, "OnMouseMove", UI.Mouse(second.Bounds));
            Assert.Equal("tip", list.ToolTipText);
            UI.Raise(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, list.Height - 5, 0));
            Assert.Equal("", list.ToolTipText);

            // Each raised event maps to one processor call; MouseLeave reaches IdControlLeave, and
            // the two MouseMove entries come from the tooltip moves above.
            UI.Raise(list, "OnMouseDown", UI.Mouse(first.Bounds));
            UI.Raise(list, "OnMouseHover", EventArgs.Empty);
            UI.Raise(list, "OnMouseDoubleClick", UI.Mouse(first.Bounds, 2));
            UI.Raise(list, "OnMouseLeave", EventArgs.Empty);
            UI.Raise(list, "OnGiveFeedback", new GiveFeedbackEventArgs(DragDropEffects.Copy, true));
            var drag = new DragEventArgs(new DataObject("x"), 0, 1, 1, DragDropEffects.Copy, DragDropEffects.None);
            UI.Raise(list, "OnDragEnter", drag);
            UI.Raise(list, "OnDragDrop", drag);
            Assert.Equal(new[] { "MouseMove", "MouseMove", "MouseDown", "MouseHover", "DoubleClick", "Leave",
                "GiveFeedback", "DragEnter", "DragDrop" }, processer.Calls);
        }

        bool? loaded = null;
        // afterBatchLoad passes on the success flag given to AfterBatchLoad, here false.
        list.afterBatchLoad += success => loaded = success;
        list.AfterBatchLoad(false);
        Assert.Equal(false, loaded);
    }

    [Fact]
    public void ListViewIndexerReadsASubclassedItemThroughItsTag()
    {
        var list = new IDListView();
        var item = new CheckedItem { Tag = 5L };
        // A ListViewItem subclass with a long Tag is read by the indexer even though it was never
        // added to the list.
        Assert.Equal(5, list[item]);
    }

    private class CheckedItem : ListViewItem { }

    [Fact]
    public void TreeViewAddsNodesFindsThemAndForwardsEvents()
    {
        var tree = new IDTreeView();
        var root = (TreeNode)tree.AddItem(1, "root");
        var child = (TreeNode)tree.AddItem(root, 2, "child");
        // A null parent makes a second root, placed after root.
        var top = (TreeNode)tree.AddItem(null, 3, "top");
        Assert.Same(root, child.Parent);
        Assert.Equal(new[] { root, top }, tree.Nodes.Cast<TreeNode>());
        Assert.Equal(2, tree[child]);
        tree[top] = 4;
        // The id is stored as a long, so the assert compares with 4L.
        Assert.Equal(4L, top.Tag);

        using (UI.Show(tree))
        {
            var processer = new RecordingProcesser();
            tree.AttachMessageProcesser(processer);
            UI.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
            UI.Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            UI.Raise(tree, "OnMouseHover", EventArgs.Empty);
            // Expanding root reaches TreeViewAfterExpand, which records root as LastItem.
            root.Expand();
            Assert.Equal(new[] { "MouseMove", "MouseDown", "MouseHover", "AfterExpand" }, processer.Calls);
            Assert.Same(root, processer.LastItem);

            root.ToolTipText = "tip";
            UI.Raise(tree, "OnMouseMove", UI.Mouse(root.Bounds));
            Assert.Equal("tip", tree.ToolTipText);
            UI.Raise(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, tree.Height - 5, 0));
            Assert.Equal("", tree.ToolTipText);
        }
    }

    [Fact]
    public void GetNodeSearchesDepthFirst()
    {
        var tree = new IDTreeView();
        var a = tree.AddItem(1, "a");
        // Two nodes carry id 9; the one under a and b is returned because it comes first in
        // depth-first order. The tree list view below follows the same rule.
        var deep = tree.AddItem(tree.AddItem(a, 2, "b"), 9, "deep");
        tree.AddItem(9, "second root");
        // A root node with no id does not stop the search, and an id with no node gives null.
        tree.Nodes.Add("no id");
        Assert.Same(deep, tree.GetNode(9));
        Assert.Null(tree.GetNode(5));

        var list = new IDTreeListView();
        var la = list.AddItem(1, "a");
        var ldeep = list.AddItem(list.AddItem(la, 2, "b"), 9, "deep");
        list.AddItem(9, "second root");
        Assert.Same(ldeep, list.GetNode(9));
        Assert.Null(list.GetNode(5));
    }

    [Fact]
    public void TreeListViewShowsExpandsAndForwardsEvents()
    {
        var tree = new IDTreeListView();
        var parent = (TreeListViewItem)tree.AddItem(1, "parent");
        var child = (TreeListViewItem)tree.AddItem(parent, 2, "child");
        tree.AddItem(null, 3, "other");
        child.ToolTipText = "child tip";
        Assert.Equal(2, tree[child]);
        tree[parent] = 5;
        Assert.Equal(5L, parent.Tag);
        // Only the two top-level items are shown while the parent is closed; the child is not yet
        // in the ListView's Items.
        Assert.Equal(2, ((ListView)tree).Items.Count);

        using (UI.Show(tree))
        {
            var processer = new RecordingProcesser();
            tree.AttachMessageProcesser(processer);
            // Double-clicking the parent expands it and shows the child right after it with one
            // level of indent. The processor then sees one AfterExpand with the parent as
            // LastItem.
            UI.Raise(tree, "OnMouseDoubleClick", UI.Mouse(parent.Bounds, 2));
            Assert.Equal(new[] { "parent", "child", "other" }, ((ListView)tree).Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(1, child.IndentCount);
            Assert.Equal(new[] { "AfterExpand" }, processer.Calls);
            Assert.Same(parent, processer.LastItem);

            UI.Raise(tree, "OnMouseMove", UI.Mouse(child.Bounds));
            Assert.Equal("child tip", tree.ToolTipText);
            UI.Raise(tree, "OnMouseHover", EventArgs.Empty);
            Assert.Equal(new[] { "AfterExpand", "MouseMove", "MouseHover" }, processer.Calls);

            // A second double-click leaves two items shown again and sends no further processor
            // call.
            UI.Raise(tree, "OnMouseDoubleClick", UI.Mouse(parent.Bounds, 2));
            Assert.Equal(2, ((ListView)tree).Items.Count);
            Assert.Equal(3, processer.Calls.Count);
        }
    }
}
