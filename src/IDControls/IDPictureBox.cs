/*
 * A PictureBox that carries an object id, a class id and tooltip text. It raises MouseHover again
 * after every pause of HoverTime milliseconds, not just once per entry. Each mouse move re-arms
 * Win32 hover tracking through comctl32's _TrackMouseEvent before the normal MouseMove event runs.
 * AttachMessageProcesser routes MouseMove and MouseHover to a shared processer, which can push a
 * new hover time back to the control through its OnSetHoverTime event.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IDControls
{
    public class IDPictureBox : PictureBox, IIdControl
    {
        [DllImport("comctl32.dll", EntryPoint = "_TrackMouseEvent", ExactSpelling = true)]
        private static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);

        /// <summary>
        /// Created on the first read of Parameter, bound to this control, and reused after that.
        /// </summary>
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

        private IMessageProcesser _processer;
        /// <summary>
        /// The parameter hides the field of the same name, hence the this._processer below. A null
        /// processer returns early and leaves any earlier one in place. Each handler is removed
        /// before it is added, so attaching the same processer twice does not subscribe it twice or
        /// fire its handlers twice.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            if (_processer == null) return;
            this._processer = _processer;
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            this._processer.OnSetHoverTime -= new IDControlParameter.SetHoverTimeHander(this.SetHoverTime);
            this._processer.OnSetHoverTime += new IDControlParameter.SetHoverTimeHander(this.SetHoverTime);
        }

        private long _objectid;

        [System.ComponentModel.Browsable(false)]
        public long ObjectId
        {
            get
            {
                return this._objectid;
            }
            set
            {
                this._objectid = value;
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
                // Computed from the current Name on each read, so renaming the control changes
                // both ClassName and PropertyName.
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

        private string toolTipText;
        public string ToolTipText
        {
            get
            {
                return this.toolTipText;
            }
            set
            {
                this.toolTipText = value;
            }
        }
        #region IIdControl 成员

        /// <summary>
        /// Hover delay in milliseconds handed to TrackMouseEvent, 400 by default. The HoverTime
        /// setter and the processer's OnSetHoverTime both write it here, and a change takes effect
        /// on the next mouse move.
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
            // Asks Windows for one hover notification for this window once the pointer has rested
            // for dwHoverTime milliseconds.
            TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
            tme.dwFlags = TrackMouseEvent.TME_HOVER;  //鼠标mouseHover事件
            tme.hwndTrack = handle;
            tme.dwHoverTime = this.hoverTime;
            return _TrackMouseEvent(tme);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Tracking is re-armed before base.OnMouseMove, so it is active again by the time
            // MouseMove handlers run, including the processer's.
            CustomTrackMouseEvent(this.Handle);
            base.OnMouseMove(e);
        }
        #endregion
    
    }
}
