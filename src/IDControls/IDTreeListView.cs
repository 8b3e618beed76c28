/*
 * A TreeListView whose items each carry a long object id in Tag, with id lookup across the whole
 * tree, hover re-arming and tooltip tracking. AddItem stores the id as it creates an item, the
 * indexer reads or replaces it, and GetNode with LoopAllNodes finds an item by id, depth first.
 * Each mouse move re-arms Win32 hover tracking. The MouseMove event then records the tooltip of
 * the item under the pointer before any attached processer's handler runs, because the constructor
 * subscribes first. AttachMessageProcesser routes expand, mouse-down, move and hover events to a
 * shared processer.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IDControls
{
    public class IDTreeListView : System.Windows.Forms.TreeListView, IIdTreeItemControl
    {
        [DllImport("comctl32.dll", EntryPoint = "_TrackMouseEvent", ExactSpelling = true)]
        private static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);

        /// <summary>
        /// Single selection across the full row, kept highlighted when the control loses focus.
        /// </summary>
        public IDTreeListView()
        {
            this.MouseMove += new MouseEventHandler(IDTreeListView_MouseMove);
            this.HideSelection = false;
            this.FullRowSelect = true;
            this.MultiSelect = false;
        }

        #region IIdTreeItemControl 成员


        /// <summary>
        /// A null parent adds a top-level item; otherwise the parent must be a TreeListViewItem or
        /// the cast throws. The id is boxed into Tag as a long, which is the type the indexer and
        /// LoopAllNodes unbox.
        /// </summary>
        public object AddItem(object _parentitem, long _objid, string _text)
        {
            if (_parentitem == null)
                return AddItem(_objid, _text);
            TreeListViewItem _parent = (TreeListViewItem)_parentitem;
            TreeListViewItem _item = _parent.Items.Add(_text);
            _item.Tag = _objid;
            return _item;
        }

        public long this[object _item]
        {
            get
            {
                // Unboxing throws if Tag is null or holds anything other than a long. Reading
                // works only on items that got their id through AddItem or this setter.
                return (long)((TreeListViewItem)_item).Tag;
            }
            set
            {
                ((TreeListViewItem)_item).Tag = value;
            }
        }

        #endregion

        #region IIdControl 成员

        public object AddItem(long _objid, string _text)
        {
            TreeListViewItem _item = this.Items.Add(_text);
            _item.Tag = _objid;
            return _item;
        }

        private IMessageProcesser _processer;

        /// <summary>
        /// Same remove-then-add pattern as in IDPictureBox, so attaching one processer repeatedly
        /// does not double its handlers. A null processer is ignored.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            if (_processer == null) return;
            this._processer = _processer;
            this.AfterExpand -= new TreeListViewEventHandler(this._processer.TreeListViewAfterExpand);
            this.AfterExpand += new TreeListViewEventHandler(this._processer.TreeListViewAfterExpand);
            this.MouseDown -= new MouseEventHandler(this._processer.IdControlMouseDown);
            this.MouseDown += new MouseEventHandler(this._processer.IdControlMouseDown);
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            this._processer.OnSetHoverTime -= new IDControlParameter.SetHoverTimeHander(this.SetHoverTime);
            this._processer.OnSetHoverTime += new IDControlParameter.SetHoverTimeHander(this.SetHoverTime);
        }

        private IDControlParameter _parameter;

        [System.ComponentModel.Browsable(false)]
        public IDControlParameter Parameter
        {
            get 
            {
                if (_parameter == null)
                    _parameter = new IDControlParameter(this);
                return _parameter;
            }
        }

       
        private long _objectid;
        
        [System.ComponentModel.Browsable(false)]
        public long ObjectId
        {
            get
            {
                return _objectid;
            }
            set
            {
                _objectid = value;
            }
        }

        private long classId;

        [System.ComponentModel.Browsable(false)]
        public long ClassId
        {
            get
            {
                return this.classId;
            }
            set
            {
                this.classId = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string ClassName
        {
            get 
            {
                return IDControls.ControlNameTool.GetClassName(this.Name);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string PropertyName
        {
            get
            {
                return IDControls.ControlNameTool.GetPropertyName(this.Name);
            }
        }

        /// <summary>
        /// Starts empty and changes only while the pointer is over an item. Moving onto empty space
        /// keeps the last item's text.
        /// </summary>
        private string toolTipText = "";

        private void IDTreeListView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null)
                toolTipText = item.ToolTipText;
        }

        public string ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Hover delay in milliseconds for the next TrackMouseEvent call, 400 by default.
        /// </summary>
        private int hoverTime = 400;
        public void SetHoverTime(int hoverTime)
        {
            this.hoverTime = hoverTime;
        }

        public int HoverTime
        {
            get
            {
                return this.hoverTime;
            }
            set
            {
                this.SetHoverTime(value); 
            }
        }

        private bool CustomTrackMouseEvent(IntPtr handle)
        {
            TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
            tme.dwFlags = TrackMouseEvent.TME_HOVER;  //鼠标mouseHover事件
            tme.hwndTrack = handle;
            tme.dwHoverTime = this.hoverTime;
            return _TrackMouseEvent(tme);
        }

        /// <summary>
        /// Tracking is re-armed before base.OnMouseMove raises MouseMove. The tooltip update and
        /// the processer's handler therefore run with a hover already pending.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            CustomTrackMouseEvent(this.Handle);
            base.OnMouseMove(e);
        }
        #endregion

        /// <summary>
        /// Preorder depth-first search from tn: tn is checked before its children, and the first
        /// match wins. For a root with id 1, children 2 and 3, and 5 under 3, a search for 5 visits
        /// 1, 2, 3, 5. Items with a null Tag are skipped, but a Tag of any other type throws on
        /// unboxing. tn must not be null.
        /// </summary>
        public TreeListViewItem LoopAllNodes(TreeListViewItem tn, long id)
        {
            if (tn.Tag != null && (long)tn.Tag == id)
                return tn;
            foreach (TreeListViewItem lvitems in tn.Items)
            {
                TreeListViewItem listitem = LoopAllNodes(lvitems, id);
                if (listitem != null)
                    return listitem;
            }
            return null;
        }

        /// <summary>
        /// Searches each top-level item's subtree in list order and returns the first item whose
        /// Tag equals objectId. It returns null if none matches, including when the list is empty.
        /// </summary>
        public TreeListViewItem GetNode(long objectId)
        {
            int i;
            for (i = 0; i < this.Items.Count; i++)
            {
                TreeListViewItem tn = this.Items[i];
                TreeListViewItem item = LoopAllNodes(tn, objectId);
                if (item != null)
                    return item;
            }
            return null;
        }

        #region IDControls.IIdItemControl 成员

        /// <summary>
        /// Nothing to do after a batch load.
        /// </summary>
        public void AfterBatchLoad(bool success)
        {
          
        }

        #endregion
    }
}
