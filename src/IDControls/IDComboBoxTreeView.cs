/*
 * Presents the combo box to the ID-control interfaces by forwarding nearly every member to the
 * inherited TreeView, so item ids, the processor, hover time, ObjectId, ClassId and Parameter all
 * live on that inner tree. ClassName and PropertyName are the exceptions: they are derived from
 * this control's own Name. The ToolTipText setter discards its value, and AfterBatchLoad does
 * nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace IDControls
{
    public class IDComboBoxTreeView : ComboBoxTreeView, IIdTreeItemControl
    {
        #region IIdTreeItemControl 成员

        public object AddItem(object _parentitem, long _objid, string _text)
        {
            return TreeView.AddItem(_parentitem, _objid, _text);
        }

        #endregion

        #region IIdItemControl 成员

        /// <summary>
        /// Reads and writes the id through the inner tree, so the item must be whatever that tree's
        /// indexer accepts.
        /// </summary>
        public long this[object _item]
        {
            get { return TreeView[_item]; }
            set { TreeView[_item]= value; }
        }

        public object AddItem(long _objid, string _text)
        {
            return TreeView.AddItem(_objid, _text);
        }

        #endregion

        #region IIdControl 成员

        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            TreeView.AttachMessageProcesser(_processer);
        }

        public void SetHoverTime(int hoverTime)
        {
            TreeView.SetHoverTime(hoverTime);
        }

        [Browsable(false)]
        public IDControlParameter Parameter
        {
            get { return TreeView.Parameter; }
        }

        [Browsable(false)]
        public long ObjectId
        {
            get { return TreeView.ObjectId; }
            set { TreeView.ObjectId = value; }
        }

        [Browsable(false)]
        public long ClassId
        {
            get { return TreeView.ClassId; }
            set { TreeView.ClassId = value; }
        }


        /// <summary>
        /// Derived from the combo box's Name, not from the inner tree's.
        /// </summary>
        [Browsable(false)]
        public string ClassName
        {
            get { return ControlNameTool.GetClassName(Name); }
        }
        [Browsable(false)]
        public string PropertyName
        {
            get { return ControlNameTool.GetPropertyName(Name); }
        }
        /// <summary>
        /// Reads the inner tree's current tooltip text, and assignments have no effect.
        /// </summary>
        public string ToolTipText
        {
            get { return TreeView.ToolTipText; }
            set { }
        }

        #endregion

        public void AfterBatchLoad(bool success)
        {
        }
    }
}
