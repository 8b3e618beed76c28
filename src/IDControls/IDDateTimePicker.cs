/*
 * A date picker that carries an object id and class id and passes its mouse-move and hover events
 * to an attached message processor. The hover delay can be set directly or pushed in by the
 * processor through OnSetHoverTime. Each mouse move re-arms native hover tracking with that delay,
 * so MouseHover fires again after the pointer rests for hoverTime milliseconds. Nothing is
 * forwarded until AttachMessageProcesser is called with a non-null processor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IDControls
{
    public class IDDateTimePicker : DateTimePicker, IIdControl
    {
        private IMessageProcesser _processer;
        private IDControlParameter _parameter = null;

        /// <summary>
        /// The check box starts shown and ticked, so the picker begins with its value enabled.
        /// </summary>
        public IDDateTimePicker()
        {
            ShowCheckBox = true;
            Checked = true;
        }

        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            // A null argument is ignored and any processor already attached stays in place.
            if (_processer == null)
                return;
            this._processer = _processer;

            // Each handler is removed before it is added, so calling this again with the same
            // processor still leaves one subscription per event.
            this.MouseMove -= new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseMove += new MouseEventHandler(this._processer.IdControlMouseMove);
            this.MouseHover -= new EventHandler(this._processer.IdControlMouseHover);
            this.MouseHover += new EventHandler(this._processer.IdControlMouseHover);
            // This lets the processor change this control's hover delay by raising OnSetHoverTime.
            this._processer.OnSetHoverTime -= new IDControlParameter.SetHoverTimeHander(SetHoverTime);
            this._processer.OnSetHoverTime += new IDControlParameter.SetHoverTimeHander(SetHoverTime);
        }

        /// <summary>
        /// Created on first read and then reused, so each control has one parameter object.
        /// </summary>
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
            get { return ControlNameTool.GetClassName(Name); }
        }
        [Browsable(false)]
        public string PropertyName
        {
            get { return ControlNameTool.GetPropertyName(Name); }
        }

        private string toolTipText;
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        #region IIDListControl 成员

        /// <summary>
        /// The default is 400 milliseconds, passed as dwHoverTime on every tracking request.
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
        private static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);

        /// <summary>
        /// Asks the system to post a hover notification for this window once the pointer stays
        /// still for hoverTime milliseconds. The API result is returned, but the caller ignores it.
        /// </summary>
        private bool CustomTrackMouseEvent(IntPtr handle)
        {
            var tme = new TRACKMOUSEEVENT
                         {
                             dwFlags = TrackMouseEvent.TME_HOVER,
                             hwndTrack = handle,
                             dwHoverTime = hoverTime
                         };
            return _TrackMouseEvent(tme);
        }

        /// <summary>
        /// Hover tracking ends once a hover is reported, so the request is renewed on every move
        /// before normal MouseMove handling runs.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            CustomTrackMouseEvent(Handle);
            base.OnMouseMove(e);
        }

        #endregion
    }
}
