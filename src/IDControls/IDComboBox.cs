/*
 * ComboBox that holds an object id and a class id and passes its mouse movement and hover to a
 * processor supplied by the host. AttachMessageProcesser wires the processor's handlers to
 * MouseMove and MouseHover and subscribes SetHoverTime to the processor's OnSetHoverTime, so the
 * processor can change the hover delay. Each mouse move asks Windows for a hover message after
 * hoverTime milliseconds, which WinForms raises as MouseHover.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace IDControls
{
    /// <summary>
    /// ComboBox carrying object and class IDs; mouse-move and hover events go to the attached
    /// message processor.
    /// </summary>
    public class IDComboBox : ComboBox, IIdControl
    {
        private IDControlParameter _parameter = null;
        [Browsable(false)]
        public IDControlParameter Parameter
        {
            get
            {
                // Created on first read and kept, so the control has one parameter object.
                if (_parameter == null)
                    _parameter = new IDControlParameter(this);
                return _parameter;
            }
        }
        private IMessageProcesser _processer = null;
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            // A null processor is ignored and any earlier one stays attached.
            if (_processer == null)
                return;
            this._processer = _processer;
            // Removing before adding leaves one subscription however often the same processor is
            // attached; removing a handler that isn't there does nothing.
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            this._processer.OnSetHoverTime -= new IDControlParameter.SetHoverTimeHander(SetHoverTime);
            this._processer.OnSetHoverTime += new IDControlParameter.SetHoverTimeHander(SetHoverTime);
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
            // With Name "Goods_Code", ClassName is "Goods" and PropertyName is "Code".
            get { return ControlNameTool.GetClassName(this.Name); }
        }
        [Browsable(false)]
        public string PropertyName
        {
            get { return ControlNameTool.GetPropertyName(this.Name); }
        }

        string toolTipText;
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// Milliseconds the pointer must rest before a hover message; 400 until SetHoverTime or
        /// HoverTime changes it.
        /// </summary>
        private int hoverTime = 400;
        public void SetHoverTime(int hoverTime)
        {
            this.hoverTime = hoverTime;
        }

        public int HoverTime
        {
            get { return hoverTime; }
            set { SetHoverTime(value); }
        }

        /// <summary>
        /// A sequential-layout class passed by value is marshaled as a pointer to its fields, which
        /// is what the native call takes.
        /// </summary>
        [DllImport("comctl32.dll")]
        static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);
        private bool CustomTrackMouseEvent(IntPtr handle)
        {
            TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
            tme.dwFlags = TrackMouseEvent.TME_HOVER;
            tme.hwndTrack = handle;
            tme.dwHoverTime = hoverTime;
            return _TrackMouseEvent(tme);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover tracking ends after one hover message, so it is asked for again on every move,
            // with the hoverTime current at that moment.
            this.CustomTrackMouseEvent(this.Handle);
            base.OnMouseMove(e);
        }
    }
}
