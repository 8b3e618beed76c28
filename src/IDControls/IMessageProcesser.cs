/*
 * Declares what the host must handle for the ID controls. IDActionControl, IDComboBox and
 * IDTextBox attach IdControlMouseMove and IdControlMouseHover to their events; raising
 * OnSetHoverTime with a delay in milliseconds sets the hover time of every control subscribed to
 * it.
 */
using System;
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// Handles the events of the ID controls; the hosting program implements it and hands it in
    /// through AttachMessageProcesser.
    /// </summary>
    public interface IMessageProcesser
    {
        bool ShortToFullCode(object sender, CodeEventArgs e);
        bool CodeValidCheck(object sender, CodeEventArgs e);
        bool CodeQuery(object sender, CodeEventArgs e);
        bool AfterQueryCode(object sender, CodeEventArgs e);
        void ObjectButtonClick(object sender, CodeEventArgs e, bool forQuery);

        void IdControlMouseMove(object sender, MouseEventArgs e);
        void IdControlMouseDown(object sender, MouseEventArgs e);
        void ObjectDoubleClick(object sender, MouseEventArgs e);
        void IdControlMouseHover(object sender, EventArgs e);
        void IdControlLeave(object sender, EventArgs e);
        void IdControlGiveFeedback(object sender, GiveFeedbackEventArgs e);
        void IdControlDragEnter(object sender, DragEventArgs e);
        void IdControlDragDrop(object sender, DragEventArgs e);
        void TreeViewAfterExpand(object sender, TreeViewEventArgs e);
        void TreeListViewAfterExpand(object sender, TreeListViewEventArgs e);

        /// <summary>
        /// Each attached control subscribes its SetHoverTime, once per processor however often it
        /// is attached.
        /// </summary>
        event IDControlParameter.SetHoverTimeHander OnSetHoverTime;
    }
}
