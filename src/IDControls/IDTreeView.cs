/*
 * A tree view whose nodes each hold an object id as a boxed long in Tag. AddItem creates root or
 * child nodes, and GetNode finds a node by id using a depth-first search through LoopAllNodes. An
 * attached message processor receives mouse-move, mouse-down, hover and AfterExpand events, and
 * can set the hover delay. An internal mouse-move handler keeps ToolTipText equal to the tooltip
 * of the node under the pointer. Each mouse move re-arms native hover tracking.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace IDControls
{
    public class IDTreeView : TreeView,IIdTreeItemControl
    {
        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        private IDControlParameter _parameter = null;
        [Browsable(false)]
        public IDControlParameter Parameter
        {
            get
            {
                if (_parameter == null)
                    _parameter = new IDControlParameter(this);
                return _parameter;
            }
        }
        private IMessageProcesser _processer = null;
        /// <summary>
        /// A null processor is ignored. Each handler is removed before it is added, so repeated
        /// attachment with the same processor does not duplicate events.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            if (_processer == null)
                return;
            this._processer = _processer;
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);

            this.MouseDown -= new MouseEventHandler(this._processer.IdControlMouseDown);
            this.MouseDown += new MouseEventHandler(this._processer.IdControlMouseDown);
            // Every node expansion is reported to the processor.
            this.AfterExpand -= new TreeViewEventHandler(this._processer.TreeViewAfterExpand);
            this.AfterExpand += new TreeViewEventHandler(this._processer.TreeViewAfterExpand);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            this._processer.OnSetHoverTime-=new IDControlParameter.SetHoverTimeHander(SetHoverTime);
            this._processer.OnSetHoverTime+=new IDControlParameter.SetHoverTimeHander(SetHoverTime);
        }

        private long _objectid;
        [Browsable(false)]
        public long ObjectId
        {
            get { return _objectid; }
            set { _objectid = value; }
        }

        private long classId;
         [Browsable(false)]
        public long ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        [Browsable(false)]
        public string ClassName
        {
            get { return ControlNameTool.GetClassName(this.Name); }
        }
        [Browsable(false)]
        public string PropertyName
        {
            get { return ControlNameTool.GetPropertyName(this.Name); }
        }

        /// <summary>
        /// Subscribes the tooltip tracker and keeps the selection visible when focus leaves. The
        /// tree's own node tooltips are turned off.
        /// </summary>
        public IDTreeView()
        {
            this.MouseMove += new MouseEventHandler(IDTreeView_MouseMove);
            this.HideSelection = false;
            this.ShowNodeToolTips = false;
        }

        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e){
            base.OnMouseWheel(e);
            
        }

        /// <summary>
        /// Takes the tooltip of the node under the pointer, or an empty string over blank space.
        /// </summary>
        private void IDTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = this.GetNodeAt(e.X, e.Y);
            toolTipText = node != null ? node.ToolTipText : "";
        }

        

        /// <summary>
        /// Written only by IDTreeView_MouseMove, and the setter discards assignments.
        /// </summary>
        string toolTipText;
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
            }
        }
        /// <summary>
        /// The item must be a TreeNode whose Tag is a boxed long. Any other item or Tag type throws
        /// on the cast or unbox, and so does a null Tag.
        /// </summary>
        public long this[object _item]
        {
            get
            {
                return (long)((TreeNode)_item).Tag;
            }
            set
            {
                ((TreeNode)_item).Tag = value;
            }
        }

        /// <summary>
        /// Adds a root node and stores _objid in its Tag.
        /// </summary>
        public object AddItem(long _objid, string _text)
        { 
                TreeNode _t = this.Nodes.Add(_text);
                _t.Tag = _objid;
                return _t;
           
        }

        /// <summary>
        /// A null parent makes this the same as adding a root node. Otherwise the node is appended
        /// under the given TreeNode.
        /// </summary>
        public object AddItem(object _parentitem, long _objid, string _text)
        {
            if (_parentitem == null)
                return AddItem(_objid, _text);
            TreeNode _t = (TreeNode)_parentitem;

            TreeNode _s = _t.Nodes.Add(_text);
            _s.Tag = _objid;
            return _s;
        }

        #region IIDListControl 成员
        /// <summary>
        /// The default is 400 milliseconds, used as the native hover delay.
        /// </summary>
        private int hoverTime = 400;
        public void SetHoverTime(int hoverTime)
        {
            this.hoverTime = hoverTime;
        }


        public int  HoverTime
        {
            get
            {
                return hoverTime;
            }
            set
            {
                SetHoverTime(value);
            }
        }

        [DllImport("comctl32.dll")]
        static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);
        /// <summary>
        /// Requests one hover notification for this window after hoverTime milliseconds of no
        /// movement.
        /// </summary>
        private bool CustomTrackMouseEvent(IntPtr handle)
        {
            TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
            tme.dwFlags = TrackMouseEvent.TME_HOVER;//通知WM_MOUSEHOVER消息
            tme.hwndTrack = handle;
            tme.dwHoverTime = hoverTime;
            return _TrackMouseEvent(tme);
        }
        /// <summary>
        /// Tracking ends after each hover, so it is renewed on every move before normal handling.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.CustomTrackMouseEvent(this.Handle);
            base.OnMouseMove(e);
        }


        #endregion
        //************key操作*************************************
        public TreeNode LoopAllNodes(TreeNode tn, long id)
        {
            // Pre-order, depth-first search that returns the first match. Nodes with a null Tag
            // are not matched, but their children are still searched. A non-null Tag must be a
            // long, or the unbox throws.
            TreeNode tn_next;
            if (tn.Tag != null && (long)tn.Tag == id)
                return tn;
            foreach (TreeNode tn_current in tn.Nodes)
            {
                tn_next = LoopAllNodes(tn_current, id);
                if (tn_next != null)
                    return tn_next;

            }
            return null;

        }

        /// <summary>
        /// Searches each root's subtree in order and returns the first match, or null if none. For
        /// example, with roots A(1) holding child B(5) and a later root C(5), GetNode(5) returns B.
        /// </summary>
        public TreeNode GetNode(long objectId)
        {
            TreeNode tn_current;
            foreach (TreeNode tn_next in this.Nodes)
            {
                tn_current = LoopAllNodes(tn_next, objectId);
                if (tn_current != null)
                {
                    return tn_current;
                }
            }
            return null;
        }
        /// <summary>
        /// Does nothing.
        /// </summary>
        public void AfterBatchLoad(bool success)
        {
        }
    }
}
