namespace IDControls
{
    /// <summary>
    /// A control that carries an object id and a class id and hands its mouse events to an
    /// attached message processor.
    /// </summary>
    public interface IIdControl
    {
        void AttachMessageProcesser(IMessageProcesser _processer);
        void SetHoverTime(int hoverTime);
        IDControlParameter Parameter { get; }
        long ObjectId { get; set; }
        long ClassId { get; set; }
        string ClassName { get; }
        string PropertyName { get; }
        string ToolTipText { get; set; }
    }

    /// <summary>
    /// A control whose items each carry an object id.
    /// </summary>
    public interface IIdItemControl : IIdControl
    {
        long this[object _item] { get; set; }
        object AddItem(long _objid, string _text);
        void AfterBatchLoad(bool success);
    }

    /// <summary>
    /// An item control whose items can be added under a parent item.
    /// </summary>
    public interface IIdTreeItemControl : IIdItemControl
    {
        object AddItem(object _parentitem, long _objid, string _text);
    }

    public delegate void AfterBatchLoad(bool success);

    public enum ControlType
    {
        ct_Action,
        ct_Code,
        ct_ComboBox,
        ct_DateTimePicker,
        ct_Edit,
        ct_Image,
        ct_Reference,
        ct_Memo
    }
}
