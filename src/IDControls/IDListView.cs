/*
 * A list view whose items each hold an object id as a boxed long in Tag. Ids are read or written
 * by item or by index through the indexer. Once a processor is attached, mouse, double-click,
 * feedback and drag-drop events go to it. An internal mouse-move handler keeps ToolTipText equal
 * to the tooltip of the item under the pointer. Each mouse move also re-arms native hover tracking
 * using hoverTime. Callers report the end of a batch load through AfterBatchLoad, which raises the
 * afterBatchLoad event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;


namespace IDControls
{
    public class IDListView:ListView,IIdItemControl,IIdControl
    {
        /// <summary>
        /// Raised only from AfterBatchLoad, with the success flag passed through.
        /// </summary>
        public event AfterBatchLoad afterBatchLoad;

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

        /// <summary>
        /// Set only by AttachMessageProcesser when its argument is non-null.
        /// </summary>
        public IMessageProcesser _processer = null;

        /// <summary>
        /// A null processor is ignored. Every handler is removed before it is added, so repeated
        /// calls do not make events fire twice. This control does not subscribe to OnSetHoverTime,
        /// so its delay changes only through SetHoverTime or HoverTime.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            if (_processer == null)
                return;
            this._processer = _processer;
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);
            this.GiveFeedback -= new GiveFeedbackEventHandler(this._processer.IdControlGiveFeedback);
            this.GiveFeedback += new GiveFeedbackEventHandler(this._processer.IdControlGiveFeedback);
            this.MouseDown -= new MouseEventHandler(this._processer.IdControlMouseDown);
            this.MouseDown += new MouseEventHandler(this._processer.IdControlMouseDown);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            this.MouseLeave -= new EventHandler(this._processer.IdControlLeave);
            this.MouseLeave += new EventHandler(this._processer.IdControlLeave);
            this.MouseDoubleClick -= new MouseEventHandler(this._processer.ObjectDoubleClick);
            this.MouseDoubleClick += new MouseEventHandler(this._processer.ObjectDoubleClick);
            // Dropping is enabled only here, so DragEnter and DragDrop reach the processor only
            // after one is attached.
            this.AllowDrop = true;
            this.DragEnter -= new DragEventHandler(this._processer.IdControlDragEnter);
            this.DragEnter += new DragEventHandler(this._processer.IdControlDragEnter);
            this.DragDrop -= new DragEventHandler(this._processer.IdControlDragDrop);
            this.DragDrop += new DragEventHandler(this._processer.IdControlDragDrop);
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
        /// Written by IDListView_MouseMove, and the public setter discards its value.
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
        /// Subscribes the tooltip-tracking handler, then sets single, full-row selection with grid
        /// lines. The list's own item tooltips are turned off.
        /// </summary>
        public IDListView()
        {
            this.MouseMove += new MouseEventHandler(IDListView_MouseMove);

            this.FullRowSelect = true;
            this.HideSelection = false;
            this.MultiSelect = false;
            this.GridLines = true;
            this.ShowItemToolTips = false;
        }
        /// <summary>
        /// The item is either a ListViewItem or an int index. For example, this[2] returns
        /// Items[2].Tag unboxed to long. Tag must hold a boxed long, otherwise the unbox throws.
        /// </summary>
        public long this[object _item]
        {
            get
            {
                // The type names are compared exactly, so a subclass of ListViewItem falls through
                // to the index path.
                if (_item.GetType().ToString() == typeof(ListViewItem).ToString())
                    return (long)((ListViewItem)_item).Tag;
                else
                {
                    try
                    {
                        return (long)this.Items[(int)_item].Tag;
                    }
                    catch
                    {
                        // Reached when the index path throws, so an object that is really a
                        // ListViewItem still has its Tag read.
                        return  (long)((ListViewItem)_item).Tag;
   
                    }

                }
            }
            // There is no fallback here, so anything other than an exact ListViewItem is cast to
            // an int index.
            set
            {
                if (_item.GetType().ToString() == typeof(ListViewItem).ToString())
                {
                    ((ListViewItem)_item).Tag = value;
                }
                else
                    this.Items[(int)_item].Tag = value;
            }
        }
        
        /// <summary>
        /// Stores the tooltip of the item under the pointer, or an empty string when there is none,
        /// for ToolTipText to return.
        /// </summary>
        private void IDListView_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.GetItemAt(e.X, e.Y);

            if (item != null)
            {
                if (toolTipText != item.ToolTipText)
                {
                    toolTipText = item.ToolTipText;
                }
            }
            else
            {
                toolTipText = "";
            }
        }
        /// <summary>
        /// The item is added while its Tag still holds this control's own id. Tag is then replaced
        /// by _objid before returning. For example, AddItem(42, "A") returns an item with Text "A"
        /// and Tag 42, so this[item] gives 42.
        /// </summary>
        public object AddItem(long _objid, string _text)
        {
            ListViewItem _lv = new ListViewItem(_text);
            _lv.Tag = this._objectid;
            this.Items.Add(_lv);
            _lv.Text = _text;
            _lv.Tag = _objid;
            return _lv;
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


        public int HoverTime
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
        /// Requests one hover notification for this window after hoverTime milliseconds without
        /// movement.
        /// </summary>
        private bool CustomTrackMouseEvent(IntPtr handle)
        {
            TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
            tme.dwFlags = TrackMouseEvent.TME_HOVER;//通知WM_MOUSEHOVER消息
            tme.hwndTrack = handle;
            tme.dwHoverTime =hoverTime ;
            return _TrackMouseEvent(tme);
        }
        /// <summary>
        /// Renews hover tracking on every move, because tracking ends after each reported hover.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            this.CustomTrackMouseEvent(this.Handle);
            base.OnMouseMove(e);
        }

        #endregion
        /// <summary>
        /// Raises afterBatchLoad with the flag, and does nothing when there are no subscribers.
        /// </summary>
        public void AfterBatchLoad(bool success)
        {
            if (afterBatchLoad != null)
            {
                afterBatchLoad(success);
            }
        }
    }
}
