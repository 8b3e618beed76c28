// Stand-in for the tree list control of another maker that IDTreeListView derives from; no
// package registry serves it. Only the members that IDControls calls are here.
using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public delegate void TreeListViewEventHandler(object sender, TreeListViewEventArgs e);

    public class TreeListViewEventArgs : EventArgs
    {
        private TreeListViewItem item;

        public TreeListViewEventArgs(TreeListViewItem item)
        {
            this.item = item;
        }

        public TreeListViewItem Item
        {
            get { return item; }
        }
    }

    /// <summary>
    /// The child items of a tree list or of one of its items.
    /// </summary>
    public class TreeListViewItemCollection : IEnumerable
    {
        private List<TreeListViewItem> items = new List<TreeListViewItem>();
        private TreeListView listView;
        private TreeListViewItem parent;

        internal TreeListViewItemCollection(TreeListView listView, TreeListViewItem parent)
        {
            this.listView = listView;
            this.parent = parent;
        }

        public TreeListViewItem Add(string text)
        {
            TreeListViewItem item = new TreeListViewItem(text);
            items.Add(item);
            // Child rows change only where the parent itself is shown.
            TreeListView owner = (parent == null ? listView : parent.ListView) as TreeListView;
            if (owner != null) owner.ShowRows();
            return item;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public TreeListViewItem this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class TreeListViewItem : ListViewItem
    {
        private TreeListViewItemCollection items;

        public TreeListViewItem(string text) : base(text)
        {
            items = new TreeListViewItemCollection(null, this);
        }

        public TreeListViewItemCollection Items
        {
            get { return items; }
        }

        public bool IsExpanded { get; internal set; }
    }

    /// <summary>
    /// A list view that shows its items as a tree: the children of an expanded item stand
    /// indented under it. A double-click on an item with children expands or collapses it.
    /// </summary>
    public class TreeListView : ListView
    {
        private TreeListViewItemCollection items;

        public event TreeListViewEventHandler AfterExpand;

        public TreeListView()
        {
            items = new TreeListViewItemCollection(this, null);
            View = View.Details;
            Columns.Add("", 200);
            // Rows are indented by IndentCount only when the list has small images.
            SmallImageList = new ImageList();
        }

        public new TreeListViewItemCollection Items
        {
            get { return items; }
        }

        public new TreeListViewItem GetItemAt(int x, int y)
        {
            return base.GetItemAt(x, y) as TreeListViewItem;
        }

        /// <summary>
        /// Lays the visible items out as rows, each child one level deeper than its parent.
        /// </summary>
        internal void ShowRows()
        {
            BeginUpdate();
            base.Items.Clear();
            foreach (TreeListViewItem item in items)
                AddRows(item, 0);
            EndUpdate();
        }

        private void AddRows(TreeListViewItem item, int level)
        {
            item.IndentCount = level;
            base.Items.Add(item);
            if (!item.IsExpanded) return;
            foreach (TreeListViewItem child in item.Items)
                AddRows(child, level + 1);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeListViewItem item = GetItemAt(e.X, e.Y);
            if (item == null || item.Items.Count == 0) return;
            item.IsExpanded = !item.IsExpanded;
            ShowRows();
            if (item.IsExpanded && AfterExpand != null)
                AfterExpand(this, new TreeListViewEventArgs(item));
        }
    }
}
