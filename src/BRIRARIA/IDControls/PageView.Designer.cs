namespace BRIRARIA.IDControls
{
    partial class PageView
    {
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private global::IDControls.IDListView listViewData;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox textBox;
        private System.Windows.Forms.ToolStripButton tsbFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbBatchDelete;
        private System.Windows.Forms.ToolStripButton tsbBatchModify;
        private System.Windows.Forms.ToolStripTextBox textBoxPage;
        private System.Windows.Forms.ToolStripButton buttonGo;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton buttonFirst;
        private System.Windows.Forms.ToolStripButton buttonPre;
        private System.Windows.Forms.ToolStripButton buttonNext;
        private System.Windows.Forms.ToolStripButton buttonLast;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        public System.Windows.Forms.ToolStripLabel PageCountNum;
        private System.Windows.Forms.ToolStripMenuItem 选择性导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全局导出ToolStripMenuItem;
        public System.Windows.Forms.ToolStripDropDownButton DataOut;
        private System.Windows.Forms.ToolStripButton Rerush;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton selectAll;
        private System.Windows.Forms.ToolStripButton UnSelect;
        private System.Windows.Forms.ToolStripButton SelectAllPage;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageView));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listViewData = new global::IDControls.IDListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.textBox = new System.Windows.Forms.ToolStripTextBox();
            this.tsbFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAllPage = new System.Windows.Forms.ToolStripButton();
            this.selectAll = new System.Windows.Forms.ToolStripButton();
            this.UnSelect = new System.Windows.Forms.ToolStripButton();
            this.Rerush = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.textBoxPage = new System.Windows.Forms.ToolStripTextBox();
            this.buttonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.buttonFirst = new System.Windows.Forms.ToolStripButton();
            this.buttonPre = new System.Windows.Forms.ToolStripButton();
            this.buttonNext = new System.Windows.Forms.ToolStripButton();
            this.buttonLast = new System.Windows.Forms.ToolStripButton();
            this.PageCountNum = new System.Windows.Forms.ToolStripLabel();
            this.DataOut = new System.Windows.Forms.ToolStripDropDownButton();
            this.选择性导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全局导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(712, 247);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewData);
            this.tabPage1.Controls.Add(this.toolStrip1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(704, 222);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "查询结果(&R)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listViewData
            // 
            this.listViewData.CheckBoxes = true;
            this.listViewData.ClassId = 0L;
            this.listViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewData.FullRowSelect = true;
            this.listViewData.GridLines = true;
            this.listViewData.HideSelection = false;
            this.listViewData.HoverTime = 400;
            this.listViewData.Location = new System.Drawing.Point(3, 28);
            this.listViewData.MultiSelect = false;
            this.listViewData.Name = "listViewData";
            this.listViewData.ObjectId = 0L;
            this.listViewData.Size = new System.Drawing.Size(698, 191);
            this.listViewData.TabIndex = 0;
            this.listViewData.ToolTipText = null;
            this.listViewData.UseCompatibleStateImageBehavior = false;
            this.listViewData.View = System.Windows.Forms.View.Details;
            this.listViewData.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewData_ItemChecked);
            this.listViewData.DoubleClick += new System.EventHandler(this.listViewData_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编码";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "创建人";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "创建时间";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "修改人";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "修改时间";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "备注";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.textBox,
            this.tsbFind,
            this.toolStripSeparator2,
            this.tsbMenu,
            this.toolStripSeparator4,
            this.tsbBatchDelete,
            this.tsbBatchModify,
            this.toolStripSeparator1,
            this.SelectAllPage,
            this.selectAll,
            this.UnSelect,
            this.Rerush,
            this.toolStripSeparator3,
            this.textBoxPage,
            this.buttonGo,
            this.toolStripLabel3,
            this.buttonFirst,
            this.buttonPre,
            this.buttonNext,
            this.buttonLast,
            this.PageCountNum,
            this.DataOut});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(698, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel1.Text = "定位";
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 25);
            this.textBox.ToolTipText = "请输入查找内容";
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // tsbFind
            // 
            this.tsbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFind.Image = ((System.Drawing.Image)(resources.GetObject("tsbFind.Image")));
            this.tsbFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFind.Name = "tsbFind";
            this.tsbFind.Size = new System.Drawing.Size(23, 22);
            this.tsbFind.Text = "定位(&F)";
            this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMenu
            // 
            this.tsbMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMenu.Image = ((System.Drawing.Image)(resources.GetObject("tsbMenu.Image")));
            this.tsbMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMenu.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.tsbMenu.Name = "tsbMenu";
            this.tsbMenu.Size = new System.Drawing.Size(23, 22);
            this.tsbMenu.Text = "上下文菜单(&M)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBatchDelete
            // 
            this.tsbBatchDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchDelete.Image")));
            this.tsbBatchDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchDelete.Name = "tsbBatchDelete";
            this.tsbBatchDelete.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchDelete.Text = "批量删除(&D)";
            // 
            // tsbBatchModify
            // 
            this.tsbBatchModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchModify.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchModify.Image")));
            this.tsbBatchModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchModify.Name = "tsbBatchModify";
            this.tsbBatchModify.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchModify.Text = "批量修改(&M)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // SelectAllPage
            // 
            this.SelectAllPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SelectAllPage.Image = ((System.Drawing.Image)(resources.GetObject("SelectAllPage.Image")));
            this.SelectAllPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllPage.Name = "SelectAllPage";
            this.SelectAllPage.Size = new System.Drawing.Size(23, 22);
            this.SelectAllPage.Text = "查询结果全选";
            this.SelectAllPage.ToolTipText = "全选查询结果";
            this.SelectAllPage.Click += new System.EventHandler(this.selectAllPage_Click);
            // 
            // selectAll
            // 
            this.selectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectAll.Image = ((System.Drawing.Image)(resources.GetObject("selectAll.Image")));
            this.selectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(23, 22);
            this.selectAll.Text = "当前页全选";
            this.selectAll.ToolTipText = "当前页全选";
            this.selectAll.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // UnSelect
            // 
            this.UnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UnSelect.Image = ((System.Drawing.Image)(resources.GetObject("UnSelect.Image")));
            this.UnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UnSelect.Name = "UnSelect";
            this.UnSelect.Size = new System.Drawing.Size(23, 22);
            this.UnSelect.Text = "反选当前页";
            this.UnSelect.Click += new System.EventHandler(this.UnSelect_Click);
            // 
            // Rerush
            // 
            this.Rerush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Rerush.Image = ((System.Drawing.Image)(resources.GetObject("Rerush.Image")));
            this.Rerush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Rerush.Name = "Rerush";
            this.Rerush.Size = new System.Drawing.Size(23, 22);
            this.Rerush.Text = "刷新";
            this.Rerush.Click += new System.EventHandler(this.Rerush_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // textBoxPage
            // 
            this.textBoxPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPage.Name = "textBoxPage";
            this.textBoxPage.Size = new System.Drawing.Size(50, 25);
            // 
            // buttonGo
            // 
            this.buttonGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonGo.Image = ((System.Drawing.Image)(resources.GetObject("buttonGo.Image")));
            this.buttonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(23, 22);
            this.buttonGo.Text = "toolStripButton1";
            this.buttonGo.ToolTipText = "显示当前页";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(5, 22);
            // 
            // buttonFirst
            // 
            this.buttonFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFirst.Image = ((System.Drawing.Image)(resources.GetObject("buttonFirst.Image")));
            this.buttonFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(23, 22);
            this.buttonFirst.Text = "toolStripButton2";
            this.buttonFirst.ToolTipText = "首页";
            // 
            // buttonPre
            // 
            this.buttonPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPre.Image = ((System.Drawing.Image)(resources.GetObject("buttonPre.Image")));
            this.buttonPre.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPre.Name = "buttonPre";
            this.buttonPre.Size = new System.Drawing.Size(23, 22);
            this.buttonPre.Text = "toolStripButton3";
            this.buttonPre.ToolTipText = "上一页";
            // 
            // buttonNext
            // 
            this.buttonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
            this.buttonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(23, 22);
            this.buttonNext.Text = "toolStripButton4";
            this.buttonNext.ToolTipText = "下一页";
            // 
            // buttonLast
            // 
            this.buttonLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLast.Image = ((System.Drawing.Image)(resources.GetObject("buttonLast.Image")));
            this.buttonLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(23, 22);
            this.buttonLast.Text = "toolStripButton5";
            this.buttonLast.ToolTipText = "尾页";
            // 
            // PageCountNum
            // 
            this.PageCountNum.Name = "PageCountNum";
            this.PageCountNum.Size = new System.Drawing.Size(11, 22);
            this.PageCountNum.Text = "0";
            // 
            // DataOut
            // 
            this.DataOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DataOut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.选择性导出ToolStripMenuItem,
            this.全局导出ToolStripMenuItem});
            this.DataOut.Image = ((System.Drawing.Image)(resources.GetObject("DataOut.Image")));
            this.DataOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DataOut.Name = "DataOut";
            this.DataOut.Size = new System.Drawing.Size(66, 22);
            this.DataOut.Text = "数据导出";
            this.DataOut.Visible = false;
            // 
            // 选择性导出ToolStripMenuItem
            // 
            this.选择性导出ToolStripMenuItem.Name = "选择性导出ToolStripMenuItem";
            this.选择性导出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.选择性导出ToolStripMenuItem.Text = "选择导出";
            this.选择性导出ToolStripMenuItem.Click += new System.EventHandler(this.selectOut);
            // 
            // 全局导出ToolStripMenuItem
            // 
            this.全局导出ToolStripMenuItem.Name = "全局导出ToolStripMenuItem";
            this.全局导出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.全局导出ToolStripMenuItem.Text = "全部导出";
            this.全局导出ToolStripMenuItem.Click += new System.EventHandler(this.DataOut_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // PageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "PageView";
            this.Size = new System.Drawing.Size(712, 247);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
