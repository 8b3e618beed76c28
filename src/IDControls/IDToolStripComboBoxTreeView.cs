/*
 * A tool strip combo box with a drop-down tree that offers the item-id control interfaces by
 * passing nearly every member on to its TreeView. Ids, items, hover time and processer attachment
 * therefore all live in the inner tree. Only ClassName and PropertyName read this item's own Name
 * rather than the tree's.
 */
namespace IDControls
{
    public   class IDToolStripComboBoxTreeView : ToolStripComboBoxTreeView, IIdTreeItemControl
    {
        #region IIdTreeItemControl 成员


        public object AddItem(object _parentitem, long _objid, string _text)
        {
            return TreeView.AddItem(_parentitem, _objid, _text);
        }

        /// <summary>
        /// Reads and writes the id stored on a tree item; what counts as a valid item is decided by
        /// TreeView.
        /// </summary>
        public long this[object _item]
        {
            get
            {
                return TreeView[_item];
            }
            set
            {
                TreeView[_item] = value;
            }
        }

        #endregion

        #region IIdControl 成员

        public object AddItem(long _objid, string _text)
        {
            return TreeView.AddItem(_objid, _text); 
        }

        /// <summary>
        /// Hands the processer to TreeView; this tool strip item subscribes to nothing itself.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            TreeView.AttachMessageProcesser(_processer);
        }

        public void SetHoverTime(int hoverTime)
        {
            TreeView.SetHoverTime(hoverTime);
        }

        [System.ComponentModel.Browsable(false)]
        public IDControlParameter Parameter
        {
            get
            {
                return TreeView.Parameter; 
            }
        }


        [System.ComponentModel.Browsable(false)]
        public long ObjectId
        {
            get
            {
                return TreeView.ObjectId;
            }
            set
            {
                TreeView.ObjectId = value; 
            }
        }


        [System.ComponentModel.Browsable(false)]
        public long ClassId
        {
            get
            {
                return TreeView.ClassId;
            }
            set
            {
                TreeView.ClassId = value;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public string ClassName
        {
            get 
            {
                // Uses this item's Name, so it can differ from what the inner tree would report.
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
        /// Returns the tree's tooltip text. The setter discards any value, so assignments have no
        /// effect.
        /// </summary>
        public string ToolTipText
        {
            get
            {
                return TreeView.ToolTipText;
            }
            set
            {
               
            }
        }

        #endregion

        #region IIdItemControl 成员

        /// <summary>
        /// Empty: batch loading needs no follow-up in this control.
        /// </summary>
        public void AfterBatchLoad(bool success)
        {
           
        }

        #endregion
    }
}
