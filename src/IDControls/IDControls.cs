/*
 * Hosts one inner editing control inside a user control and rebuilds it whenever the kind of
 * control or a button or combo setting changes. UpdateControl disposes the old inner control and
 * side button, builds the pair that ControlType picks, wires their key, text and mouse events back
 * here, sizes them and passes on the message processer. Values pass through Value and Clear, while
 * ClassId, ObjectId and Parameter are read straight from the inner control. For coded input,
 * pressing Enter runs ShortToFullCode, CodeValidCheck and CodeQuery in turn, stopping at the first
 * false result; AttachMessageProcesser subscribes a processer to these and to the mouse and leave
 * events. CodeEventArgs carries the item so a handler can later raise AfterQueryCode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using IDControls;
using System.Runtime.InteropServices;
using System.Windows.Forms.Samples;

namespace IDControls
{
    /// <summary>
    /// A rebuild creates a new inner control, so its text and any handlers added to it from outside
    /// are lost; PasswordChar, ControlColor and the processer are the settings UpdateControl copies
    /// onto the new one.
    /// </summary>
    public class DataViewItem : System.Windows.Forms.UserControl, IIdControl
    {
        public bool IsSelf = false;
        /// <summary>
        /// Created without a container, so Dispose and DoKeyDown dispose it explicitly.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private long _CodeRuleObjId = 0;
        public DataViewItem(long _codeRuleObjId)
        {
            _CodeRuleObjId = _codeRuleObjId;
            InitializeComponent();
            // valueControl is still null here, so the setter only stores the colour; UpdateControl
            // applies it to the edit box it builds next.
            ControlColor = SystemColors.Window;
            UpdateControl();
        }

        public DataViewItem() : this(0){ }

        /// <summary>
        /// Defaults to a plain edit box; setting ControlType rebuilds the inner control and
        /// discards its text.
        /// </summary>
        private  ControlType controlType = ControlType.ct_Edit;
        [Browsable(false)]
        public ControlType ControlType
        {
            set
            {
                controlType = value;
                UpdateControl();
            }
            get { return controlType; }
        }

        private char _Passwordchar;
        [Description("密码字符")]
        public char PasswordChar
        {
            // The edit and code text boxes take the new character at once, and again each time
            // UpdateControl rebuilds them.
            set
            {
                _Passwordchar = value;
                if (controlType == ControlType.ct_Edit || controlType == ControlType.ct_Code) IDTextBox.PasswordChar = value;
            }
        }

        [Description("当控件的数据发生变化时触发的事件")]
        public event System.EventHandler Change;
        /// <summary>
        /// Before raising Change, an edit on a coded field (ClassId above zero, not a date picker
        /// or combo box) clears IsOkCode, turning the text blue until something sets it true again.
        /// ClassId is read from the inner control on every call.
        /// </summary>
        private void DoChange(EventArgs e)
        {
            if (ClassId>0 && !IsDateTimePicker && !IsComboBox)
                //编码必须手工处理
                IsOkCode = false;
            if (Change == null)
            {
                return;
            }
            // Subscribers see the item, not the inner control, as the sender.
            Change(this, e);
        }

        /// <summary>
        /// Shared handler for TextChanged on every inner control, and also for SelectedIndexChanged
        /// on a combo box and ValueChanged on a date picker.
        /// </summary>
        private void ControlTextChanged(object sender,EventArgs e)
        {
            // Undoes the blank display that Value sets for DBNull: the Long format returns and an
            // 'other' tag becomes 'otherModAfter', so the Value getter stops returning null.
            if (IDDateTimePicker != null)
            {
                IDDateTimePicker.Format = DateTimePickerFormat.Long;
                IDDateTimePicker.CustomFormat = null;
                if (IDDateTimePicker.Tag != null && IDDateTimePicker.Tag.ToString().Equals("other"))
                {
                    IDDateTimePicker.Tag = "otherModAfter";
                }
            }
            // Inner text boxes are multiline, so pasted text can carry CR LF pairs; when a pair is
            // removed, assigning Text raises TextChanged again and the nested call finds nothing
            // left to strip.
            if (isMemoControl == false)
            {
                //去换行符
                if (IDTextBox != null)
                {
                    IDTextBox.SelectionLength = 0;
                    IDTextBox.Text = IDTextBox.Text.Replace("\r\n", "");
                }
            }
            DoChange(e);
        }

        private bool isMemoControl = false;
        public bool IsMemoControl
        {
            // Only changes the button and combo flags; ControlType stays as it is. Each branch
            // calls two setters that each rebuild the inner control.
            set
            {
                isMemoControl = value;
                if(isMemoControl)
                {
                    HaveButton=false;
                    IsComboBox = false;
                }
                else
                {
                    IsComboBox = false;
                    HaveButton = true;
                }
            }
            get { return isMemoControl; }
        }

        [Description("当控件的ClassId有值时，按下回车键时触发，这个事件用来根据对象自身的编码规则把省略的编码显示为完整编码。")]
        public event CodeEventHandler ShortToFullCode;
        /// <summary>
        /// Handlers return false to stop the Enter chain; with several handlers on one event, the
        /// invocation yields only the last handler's result.
        /// </summary>
        public delegate bool CodeEventHandler(object sender, CodeEventArgs e);

        [Description("当控件的ClassId有值时，按下回车键时触发，这个事件用来让用户对当前录入的编码进行有效性检查。")]
        public event CodeEventHandler CodeValidCheck;
        [Description("当控件的ClassId有值时，按下回车键时触发，这个事件用来让用户决定是否对录入的编码进行查询。")]
        public event CodeEventHandler CodeQuery;
        [Description("当控件的ClassId有值时，按下回车键时触发，这个事件用来让用户决定查询后的动作。")]
        public event CodeEventHandler AfterQueryCode;

        [Description("当控件的扩展按钮按下时发生。")]
        [Browsable(true)]
        public event EventHandler ButtonClick;

        /// <summary>
        /// Passed to the processer's ObjectButtonClick when the side button is pressed.
        /// </summary>
        private bool clickForQuery;
        public bool ClickForQuery
        {
            set { clickForQuery = value; }
            get { return clickForQuery; }
        }

        /// <summary>
        /// No subscriber counts as success, so the chain continues.
        /// </summary>
        private bool DoCodeFillEvent(object sender, CodeEventArgs e)
        {
            if (ShortToFullCode != null)
                return ShortToFullCode(sender, e);
            else
                return true;
        }

        private bool DoCodeValidCheckEvent(object sender, CodeEventArgs e)
        {
            if (CodeValidCheck != null)
                return CodeValidCheck(sender, e);
            else
                return true;
        }

        private bool DoCodeQueryEvent(object sender, CodeEventArgs e)
        {
            if (CodeQuery != null)
                return CodeQuery(sender, e);
            else
                return true;
        }

        /// <summary>
        /// Not part of the Enter chain; reached through CodeEventArgs.DoAfterSelectCode or called
        /// from outside.
        /// </summary>
        public bool DoAfterQueryCodeEvent(object sender, CodeEventArgs e)
        {
            if (AfterQueryCode != null)
                return AfterQueryCode(sender, e);
            else
                return true;
        }

        /// <summary>
        /// 得到并获取编码的完整编码
        /// </summary>
        private void DoCodeEvent(object sender, CodeEventArgs e)
        {
            //得到完整编码
            if (DoCodeFillEvent(sender, e) == false) return;
            //是否是合法编码
            if (DoCodeValidCheckEvent(sender, e) == false) return;
            //进行读取对象的操作
            if (DoCodeQueryEvent(sender, e) == false) return;
        }

       

        /// <summary>
        /// The inner text boxes are multiline, so Enter would otherwise insert a line break;
        /// marking the keystroke handled stops that while DoKeyDown still sees the key.
        /// </summary>
        private void DoKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter on a coded field builds fresh CodeEventArgs and runs the ShortToFullCode,
        /// CodeValidCheck, CodeQuery chain, then disposes the hint tool tip. With ClassId 0 it
        /// returns before either step.
        /// </summary>
        private void DoKeyDown(object sender, KeyEventArgs e)
        {        
            if (e.KeyCode == Keys.Enter)
            {
                //并非编码
                if(ClassId==0) return;
                CodeEventArgs args = new CodeEventArgs(this);
                DoCodeEvent(this,args);
                toolTip.Dispose();
            }
        }

        /// <summary>
        /// Only stored here; IsDateTimePicker clears it.
        /// </summary>
        private bool isCodeControl = false;
        [Browsable(false)]
        public bool IsCodeControl
        {
            set { isCodeControl = value; }
            get { return isCodeControl; }
        }

        /// <summary>
        /// Colours the inner control's text black for a confirmed code and blue otherwise.
        /// UpdateControl does not reapply this colour to a rebuilt control.
        /// </summary>
        private bool isOkCode = false;
        [Browsable(false)]
        public bool IsOkCode
        {
            set
            {
                isOkCode = value;
                if (isOkCode)
                {
                    if (valueControl != null)
                    {
                        valueControl.ForeColor = Color.Black;
                    }
                }
                else
                {
                    if (valueControl != null)
                        valueControl.ForeColor = Color.Blue;
                }
            }
            get { return isOkCode; }
        }

        //点击扩展按钮之前的操作
        public  delegate bool BeforeButtonMouseDownHandler(object sender, MouseEventArgs e);
        [Browsable(true)]
        public  event BeforeButtonMouseDownHandler BeforeButtonMouseDown; 

        /// <summary>
        /// A false result (from the last subscriber when several are attached) cancels the
        /// processer's button action; with no subscriber it runs.
        /// </summary>
        private bool DoBeforeButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (BeforeButtonMouseDown != null)
                return BeforeButtonMouseDown(sender,e);
            else
                return true;
        }

        /// <summary>
        /// Does nothing until a processer is attached. It runs on MouseDown, before the button's
        /// Click reaches DoButtonClick and ButtonClick.
        /// </summary>
        private void DoButtonMouseDown(object sender, MouseEventArgs e)
        {
            if(processer!=null)
            {
                if (DoBeforeButtonMouseDown(sender,e) == false) return;            
                CodeEventArgs args = new CodeEventArgs(this);
                processer.ObjectButtonClick(this,args,clickForQuery); //点击扩展按钮触发的动作
            }
        }

        /// <summary>
        /// Wired to GotFocus of reference-kind text boxes only. Any exception from Show is
        /// swallowed; the tool tip may already have been disposed by an Enter press in DoKeyDown.
        /// </summary>
        private void DoButtonExtended_GotFocus(object sender, System.EventArgs e)
        {
            try
            {
                toolTip.AutomaticDelay = 100;
                toolTip.Show("请输入数据后点击回车", valueControl);
            }
            catch
            { }
        }

        private void DoButtonEnter(object sender, System.EventArgs e)
        {
        }

        private void DoButtonClick(object sender, System.EventArgs e)
        {
            if (ButtonClick != null) ButtonClick(sender, e);
        }

        /// <summary>
        /// Replaced on each UpdateControl call, so references taken from ValueControl, IDTextBox,
        /// IDComboBox or IDDateTimePicker point to a disposed control after a rebuild.
        /// </summary>
        private System.Windows.Forms.Control valueControl;
        [Browsable(false)]
        public System.Windows.Forms.Control ValueControl
        {
            get
            {
                return valueControl;
            }
        }

        /// <summary>
        /// Setting it rebuilds the inner control; it matters only for the code, image and reference
        /// kinds, which are the ones that build a side button.
        /// </summary>
        private bool haveButton=true;
        [Browsable(false)]
        public bool HaveButton
        {
            get
            {
                return haveButton;
            }
            set
            {
                haveButton=value;
                UpdateControl();
            }
        }

        /// <summary>
        /// Null when HaveButton is false, and also when the current kind builds no button, such as
        /// an edit box.
        /// </summary>
        [Browsable(false)]
        public System.Windows.Forms.Button ControlButton
        {
            get
            {
                if (haveButton)
                    return buttonExtended;
                else
                    return null;
            }
        }

        /// <summary>
        /// Example: Width 195 with a 16-pixel button leaves 179 for the value control.
        /// </summary>
        private int GetValueControlWidth()
        {
            if(buttonExtended !=null)
                return this.Width-buttonExtended.Width;
            else
                return this.Width;
        }

        /// <summary>
        /// Locks the outer height to the inner control's height, so a layout that makes the item
        /// taller or shorter snaps back; width stays free.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
            if(valueControl != null)
                this.Height=valueControl.Height;
        }

        /// <summary>
        /// Example with an 18-pixel inner control: the item becomes 18 high, the button 16 by 16 at
        /// top 1 with its left at Width minus 16, and the value control fills the rest. The anchors
        /// then keep the button on the right edge and let the value control stretch as the width
        /// changes. valueControl must already be set.
        /// </summary>
        private void UpdateControlSize()
        {
            this.Height=valueControl.Height;
            valueControl.Left=0;
            valueControl.Top=0;
            if(buttonExtended!=null)
            {
                buttonExtended.Height=this.Height -2 ;
                buttonExtended.Width=buttonExtended.Height ;
                buttonExtended.Top=1;
                buttonExtended.Left=this.Width - buttonExtended.Width ;
                buttonExtended.Anchor=AnchorStyles.Right;
            }
            valueControl.Width=GetValueControlWidth(); 
            valueControl.Anchor=AnchorStyles.Left | AnchorStyles.Right ; 
        }

        /// <summary>
        /// Old controls are disposed first, then the new pair is built, then handlers, size,
        /// processer and colour are applied; UpdateControlSize needs the button to exist already so
        /// it can subtract its width.
        /// </summary>
        private void UpdateControl()
        {
            //enter事件的顺序有valueControl-->buttonExtended
            IIdControl valueIdControl;
            if(valueControl != null)
            {
                this.Controls.Remove(valueControl);
                valueControl.Parent=null;
                valueControl.Dispose();
                valueControl=null;
            }
            if(buttonExtended != null)
            {
                buttonExtended.Parent = null;
                this.Controls.Remove(buttonExtended);
                buttonExtended.Dispose();
                buttonExtended=null;
            }

            switch (controlType)
            {
                case ControlType.ct_Action:            //操作按钮
                    valueControl=new IDActionControl();
                    valueControl.Dock=DockStyle.Fill;
                    break;
                case ControlType.ct_Code:            //编码输入
                    valueControl=new IDTextBox();
                    // Multiline lets the fixed 18-pixel height take effect, and WordWrap off keeps
                    // the text on one line.
                    IDTextBox.Multiline=true;
                    IDTextBox.Height=18;
                    IDTextBox.PasswordChar=_Passwordchar;
                    IDTextBox.WordWrap=false;

                    // With HaveButton false (as for a memo control) no side button is built.
                    if (!haveButton) break;
                    buttonExtended=new Button();
                    buttonExtended.Parent=this;
                    this.Controls.Add(buttonExtended);
                    buttonExtended.MouseDown +=new MouseEventHandler(DoButtonMouseDown);
                    buttonExtended.Enter +=new EventHandler(DoButtonEnter);
                    buttonExtended.Click +=new EventHandler(DoButtonClick);

                    break;
                case ControlType.ct_ComboBox:        //下接式菜单
                    valueControl=new IDComboBox();
                    IDComboBox.DropDownStyle=ComboBoxStyle.DropDownList ;
                    IDComboBox.ItemHeight=16;
                    IDComboBox.Height=18;                 
                    // Selection changes reach ControlTextChanged here, besides the TextChanged
                    // hookup added after the switch.
                    IDComboBox.SelectedIndexChanged +=new EventHandler(ControlTextChanged);
                    break;
                case ControlType.ct_DateTimePicker:      //日期、时间选择
                    valueControl=new IDDateTimePicker();
                    valueControl.Height=18;
                    // Date changes reach ControlTextChanged here, besides the TextChanged hookup
                    // added after the switch.
                    IDDateTimePicker.ValueChanged +=new EventHandler(ControlTextChanged);
                    break;
                case ControlType.ct_Edit:            //输入
                    valueControl = new IDTextBox();
                    IDTextBox.Multiline=true;
                    IDTextBox.Height=18;
                    IDTextBox.WordWrap=false;
                    IDTextBox.PasswordChar=_Passwordchar;
                    break;
                case ControlType.ct_Image:            //图像
                    valueControl = new IDPictureBox();
                    valueControl.Dock=DockStyle.Fill;
                    if (!haveButton) break;
                    buttonExtended=new Button();
                    buttonExtended.Parent=this;
                    this.Controls.Add(buttonExtended);                    
                    buttonExtended.MouseDown +=new MouseEventHandler(DoButtonMouseDown);
                    buttonExtended.Enter +=new EventHandler(DoButtonEnter);
                    buttonExtended.Click +=new EventHandler(DoButtonClick);
                    break;
                case ControlType.ct_Reference:            //参照
                    valueControl=new IDTextBox();
                    IDTextBox.Multiline=true;
                    IDTextBox.Height=18;
                    IDTextBox.WordWrap=false;
                    // Only the reference kind shows the press-Enter hint when its text box gets
                    // focus.
                    valueControl.GotFocus +=new EventHandler(DoButtonExtended_GotFocus);
                    if (!haveButton) break;
                    buttonExtended=new Button();
                    buttonExtended.Parent=this;
                    this.Controls.Add(buttonExtended);
                    buttonExtended.MouseDown +=new MouseEventHandler(DoButtonMouseDown);
                    buttonExtended.Enter +=new EventHandler(DoButtonEnter);
                    buttonExtended.Click +=new EventHandler(DoButtonClick);
                    break;
                case ControlType.ct_Memo:            //文本
                    valueControl = new IDTextBox();
                    IDTextBox.Multiline = true;
                    IDTextBox.WordWrap = false;
                    IDTextBox.ScrollBars = ScrollBars.Vertical;
                    // Twice the text box's default height, with a vertical scroll bar for longer
                    // text.
                    IDTextBox.Height = valueControl.Height*2;
                    break;
                // Any other ControlType value throws.
                default:
                    throw new Exception("控件类型错误！");
            }
            // The handlers below are attached to every kind, including the action control and the
            // picture box.
            valueControl.Parent=this;      
            this.Controls.Add(valueControl);
            valueControl.KeyDown +=new KeyEventHandler(DoKeyDown);
            valueControl.KeyPress +=new KeyPressEventHandler(DoKeyPress);
            valueControl.TextChanged +=new EventHandler(ControlTextChanged);

            UpdateControlSize();

            // Only inner controls that implement IIdControl receive the current processer, which
            // may still be null.
            valueIdControl = valueControl as IIdControl;
            if (valueIdControl != null) valueIdControl.AttachMessageProcesser(processer);
            if (valueControl != null) valueControl.BackColor = controlColor;
        }


        /// <summary>
        /// Kept across rebuilds so each new inner control gets the same background.
        /// </summary>
        private Color controlColor;
        public Color ControlColor { set { controlColor = value; if (valueControl != null) valueControl.BackColor = value; } get { return controlColor; } }

        /// <summary>
        /// Read only by DoChange; setting it rebuilds the inner control but does not change which
        /// kind is built.
        /// </summary>
        private bool isComboBox=false;
        [Browsable(false)]
        public bool IsComboBox
        {
            set 
            { 
               isComboBox=value;
               UpdateControl();
            }
            get { return isComboBox; }
        }

        /// <summary>
        /// Does not switch ControlType either; it clears the code and combo fields directly,
        /// skipping IsComboBox's own rebuild, then rebuilds once.
        /// </summary>
        private bool isDateTimePicker=false;
        [Browsable(false)]
        public bool IsDateTimePicker
        {
            set
            {
                isDateTimePicker=value;
                if(isDateTimePicker)
                {
                    isCodeControl=false;
                    isComboBox=false;
                }
                UpdateControl();
            }
            get { return isDateTimePicker; }
        }

        /// <summary>
        /// These three typed views return null when the inner control is of another kind.
        /// </summary>
        [Browsable(false)]
        public IDComboBox IDComboBox
        {
            get
            {
                return valueControl as IDComboBox;
            }
        }

        [Browsable(false)]
        public IDTextBox IDTextBox
        {
            get
            {
                return valueControl as IDTextBox;
            }
        }

        [Browsable(false)]
        public IDDateTimePicker IDDateTimePicker
        {
            get
            {
                return valueControl as IDDateTimePicker;
            }
        }

        /// <summary>
        /// Created by UpdateControl for the code, image and reference kinds when haveButton is set;
        /// null otherwise.
        /// </summary>
        private System.Windows.Forms.Button buttonExtended = null;

        [ Browsable(false)]
        public object Value
        {
            // Text kinds are cleared before assignment, so null leaves them empty. A date picker
            // ignores null, blanks itself for DBNull, and otherwise parses the value's string with
            // en-US rules, which read a numeric date month first. Action and image kinds throw.
            set
            {
                switch(controlType)
                {
                    case ControlType.ct_Action:
                        throw new Exception("控件类型错误！");
                    case ControlType.ct_Code:
                    case ControlType.ct_Reference:
                    case ControlType.ct_Edit:
                    case ControlType.ct_ComboBox:
                    case ControlType.ct_Memo:
                        valueControl.Text="";
                        if(value != null) valueControl.Text=value.ToString();
                        break;
                    case ControlType.ct_DateTimePicker:
                        IDDateTimePicker idDateTimePicker=valueControl as IDDateTimePicker;
                        if(idDateTimePicker != null)
                        {
                            if(value==null)
                            {}
                            else if(value.GetType().ToString()=="System.DBNull" )
                            {
                                //无效值
                                idDateTimePicker.Format = DateTimePickerFormat.Custom;
                                // The three-space custom format shows an empty box, and the
                                // 'other' tag lets the getter return null.
                                idDateTimePicker.CustomFormat="   ";
                                valueControl.Tag="other";
                            }
                            else
                            {
                                // The false argument turns off user overrides, so the en-US format
                                // is the same on every machine.
                                System.Globalization.DateTimeFormatInfo myDTFI=(new System.Globalization.CultureInfo("en-US",false)).DateTimeFormat;
                                DateTime dateTime = System.DateTime.Parse(value.ToString(),myDTFI);
                                idDateTimePicker.Value=dateTime;
                            }
                        }
                        break;
                    case ControlType.ct_Image:
                        throw new Exception("控件类型错误！");
                    default:
                        throw new Exception("控件类型错误！");
                }

            }
            // Text kinds return their text. A date picker returns null while the DBNull blank
            // shows or when its check box is cleared, else the picked value; if the inner control
            // is not a date picker, the current time is returned.
            get
            {
                switch(controlType)
                {
                    case ControlType.ct_Action:
                        throw new Exception("控件类型错误！");
                    case ControlType.ct_Code:
                    case ControlType.ct_Reference:
                    case ControlType.ct_Edit:
                    case ControlType.ct_ComboBox:
                    case ControlType.ct_Memo:
                        return valueControl.Text;                        
                    case ControlType.ct_DateTimePicker:
                        IDDateTimePicker idDateTimePicker=valueControl as IDDateTimePicker;
                        if(idDateTimePicker != null)
                        {
                            if(idDateTimePicker.Tag != null && idDateTimePicker.Tag.ToString().Equals("other"))
                            {
                                //表示"   "
                                return null;
                            }
                            else
                            {
                                if(!idDateTimePicker.Checked)
                                    //dayTime控件用None日期格式时，可以设置Checked为false
                                    return null;
                                else
                                    return idDateTimePicker.Value;
                            }
                        }
                        else
                            return System.DateTime.Now;                        
                    case ControlType.ct_Image:
                        throw new Exception("控件类型错误！");
                    default:
                        throw new Exception("控件类型错误！");
                }
                
            }
        }

        /// <summary>
        /// Set by AttachMessageProcesser; used when the side button is pressed and passed to each
        /// rebuilt inner control.
        /// </summary>
        private IMessageProcesser processer;
        /// <summary>
        /// Removing each handler before adding it keeps one subscription per processer method even
        /// when this is called repeatedly. A null processer clears the stored reference but leaves
        /// earlier subscriptions in place, and handlers of a processer attached earlier also stay
        /// subscribed.
        /// </summary>
        public void AttachMessageProcesser(IMessageProcesser _processer)
        {
            processer = _processer;
            if(_processer == null) return;
            ShortToFullCode -=new CodeEventHandler(_processer.ShortToFullCode);
            ShortToFullCode +=new CodeEventHandler(_processer.ShortToFullCode);
            CodeValidCheck -=new CodeEventHandler(_processer.CodeValidCheck);
            CodeValidCheck +=new CodeEventHandler(_processer.CodeValidCheck);
            CodeQuery -=new CodeEventHandler(_processer.CodeQuery);
            CodeQuery +=new CodeEventHandler(_processer.CodeQuery);
            AfterQueryCode -=new CodeEventHandler(_processer.AfterQueryCode);
            AfterQueryCode +=new CodeEventHandler(_processer.AfterQueryCode);

            this.MouseMove -=new MouseEventHandler(_processer.IdControlMouseMove);
            this.MouseMove +=new MouseEventHandler(_processer.IdControlMouseMove);
            this.MouseHover -=new EventHandler(processer.IdControlMouseHover);
            this.MouseHover +=new EventHandler(processer.IdControlMouseHover);
            this.Leave -=new EventHandler(processer.IdControlLeave);
            this.Leave +=new EventHandler(processer.IdControlLeave);

            processer.OnSetHoverTime -=new IDControlParameter.SetHoverTimeHander(SetHoverTime);
            processer.OnSetHoverTime +=new IDControlParameter.SetHoverTimeHander(SetHoverTime);

            IIdControl valueIdControl=valueControl as IIdControl;
            valueIdControl.AttachMessageProcesser(processer);
        }

        /// <summary>
        /// Parameter, ObjectId and ClassId live in the inner control, not here, and are not copied
        /// to the new control on a rebuild.
        /// </summary>
        [Browsable(false)]
        public IDControlParameter Parameter
        {
            get
            {
                IIdControl valueIdControl=valueControl as IIdControl;
                 return valueIdControl.Parameter;
            }
          }

        [Browsable(false)]
        public long ObjectId
        {
            get
            {
                IIdControl valueIdControl=valueControl as IIdControl;
                return valueIdControl.ObjectId;
            }

            set
            {
                IIdControl valueIdControl=valueControl as IIdControl;
                valueIdControl.ObjectId = value;
            }
        }
            
        /// <summary>
        /// Both names are derived from this control's Name through ControlNameTool.
        /// </summary>
        [Browsable(false)]
        public String ClassName { get{return ControlNameTool.GetClassName(this.Name);}}
        [Browsable(false)]
        public String PropertyName { get{return ControlNameTool.GetPropertyName(this.Name);}}
        /// <summary>
        /// Win32 hover tracking from the common controls library; CustomTrackMouseEvent is its only
        /// caller here.
        /// </summary>
        [DllImport("comctl32.dll", EntryPoint = "_TrackMouseEvent", ExactSpelling = true)]
        static extern bool _TrackMouseEvent(TRACKMOUSEEVENT tme);

        [Browsable(false)]
        public long ClassId
        {
            get
            {
                IIdControl valueIdControl=valueControl as IIdControl;
                return valueIdControl.ClassId;
            }
            set
            {
                IIdControl valueIdControl=valueControl as IIdControl;
                valueIdControl.ClassId=value;
            }
        }
       
         
        /// <summary>
        /// Hover delay in milliseconds handed to _TrackMouseEvent; 400 until SetHoverTime changes
        /// it.
        /// </summary>
        private int hoverTime = 400;

        public string ToolTipText
        {
            get
            {
                IIdControl valueIdControl = valueControl as IIdControl;
                if (valueIdControl != null) return valueIdControl.ToolTipText;
                else return "";
            }
            set
            { }
        }

        /// <summary>
        /// Called directly, through HoverTime, or from the processer's OnSetHoverTime event; the
        /// delay also goes to the inner control when it implements IIdControl, but a later rebuild
        /// does not pass it to the new inner control.
        /// </summary>
        public void SetHoverTime(int hoverTime)
        {
            this.hoverTime = hoverTime;
            IIdControl valueIdControl = valueControl as IIdControl;
            if (valueIdControl != null)
            {
                valueIdControl.SetHoverTime(hoverTime);
            }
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
        
        /// <summary>
        /// Asks Windows for one hover notification after hoverTime milliseconds without movement
        /// over the given window; Windows ends that tracking once the notification is sent.
        /// </summary>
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
                // Every mouse move asks for hover tracking again.
                CustomTrackMouseEvent(Handle);
                base.OnMouseMove(e);
        }

        /// <summary>
        /// Empties text kinds and resets a date picker to today's date; action and image kinds
        /// throw.
        /// </summary>
        public void Clear()
        {
            switch (controlType)
            {
                case ControlType.ct_Action:
                    throw new Exception("控件类型错误！");
                case ControlType.ct_Code:
                case ControlType.ct_Reference:
                case ControlType.ct_Edit:
                case ControlType.ct_ComboBox:
                case ControlType.ct_Memo:
                    valueControl.Text = "";
                    break;
                case ControlType.ct_DateTimePicker:
                    IDDateTimePicker idDateTimePicker = valueControl as IDDateTimePicker;
                    if (idDateTimePicker != null)
                    {
                        idDateTimePicker.Value=System.DateTime.Today;
                    }
                    break;
                case ControlType.ct_Image:
                    throw new Exception("控件类型错误！");
                default:
                    throw new Exception("控件类型错误！");
            }
        }

        /// <summary>
        /// Applies to the inner control and the side button only; the item keeps its own Enabled
        /// state.
        /// </summary>
        public void SetEnabled(bool b)
        {
            valueControl.Enabled=b;
            if(buttonExtended!=null)
                buttonExtended.Enabled=b;
        }

        #region Component Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                // The tool tip is not held in components, so it is disposed here by hand.
                toolTip.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataViewItem
            // 
            this.Name = "DataViewItem";
            this.Size = new System.Drawing.Size(195, 29);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        #endregion
    }


    /// <summary>
    /// Carries the item whose Enter chain or button press created it; DoAfterSelectCode lets a
    /// handler raise that item's AfterQueryCode later with this same args object.
    /// </summary>
    public class CodeEventArgs : EventArgs
    {
        private DataViewItem sender;
        public void DoAfterSelectCode()
        {
            sender.DoAfterQueryCodeEvent(Sender,this);
        }
        
        public CodeEventArgs(DataViewItem sender)
        {
            this.sender=sender;
        }

        public DataViewItem Sender
        {
            get
            {
                return sender;
            }
        }
    }
}
