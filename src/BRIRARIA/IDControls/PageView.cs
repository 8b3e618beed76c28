/*
 * Shows paged query results as a checkbox list with a toolbar for find, selection, refresh, paging
 * and export. Paging, refresh and sorting all go through the IPageControler set with PageHandle,
 * so it must be set before those buttons or a column header are used. Checked rows are kept in
 * _checkItemCollect, keyed by the id read from each item's Tag. In "all results" mode, PageSelect
 * instead stores the ids the user unchecked. After each batch load those exclusions are reapplied
 * to the new page.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRIRARIA.Commonable;
using IDControls;

namespace BRIRARIA.IDControls
{
    /// <summary>
    /// 用户界面化类
    /// </summary>
    public partial class PageView : UserControl
    {

        /// <summary>
        /// Assigned only through PageHandle; sorting, refresh and the page buttons all call into
        /// it.
        /// </summary>
        private IPageControler pageControler;
        private BaseObject _currentBaseObject;
        /// <summary>
        /// Filled and emptied by listViewData_ItemChecked. Nothing here removes entries when the
        /// page changes, so checks made on earlier pages stay in it. It is cleared only when a
        /// controller is attached or "all results" mode is switched off.
        /// </summary>
        public Dictionary<long,ListViewItem> CheckItemCollect { get{return _checkItemCollect;} set{_checkItemCollect=value;} }
        private Dictionary<long, ListViewItem> _checkItemCollect = new Dictionary<long, ListViewItem>();
        public IList<long> idarray = null;
        /// <summary>
        /// The header that last had the sort symbol added, so its plain text can be put back on the
        /// next column click.
        /// </summary>
        private ColumnHeader oldColumnHeader = null;

        /// <summary>
        /// 创建默认对象
        /// </summary>
        public PageView()
        {
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();
            // Mono sizes a ToolStripTextBox by its text, so the empty boxes would be 0 wide.
            textBox.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            textBoxPage.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            // Lets "all results" mode check the rows of each newly loaded page.
            this.listViewData.afterBatchLoad += new AfterBatchLoad(listViewData_afterBatchLoad);
            listViewData.ColumnClick += new ColumnClickEventHandler(listViewData_ColumnClick);
        }

        /// <summary>
        /// Order.orderText still holds the previous column's plain text, so the old header loses
        /// its symbol before the new one gets it. Columns without a Tag are not sortable. The
        /// direction flips on every click, even when the column changes: if column A was DESC,
        /// clicking B sorts B ASC. The reload then starts from the first page.
        /// </summary>
        private void listViewData_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        	ColumnHeader header=this.listViewData.Columns[e.Column];
            if (null != oldColumnHeader)
            {
                this.oldColumnHeader.Text = this.pageControler.Order.orderText;
            }
			if(null==header.Tag)return;
            this.pageControler.Order.orderName = header.Tag.ToString();
            this.pageControler.Order.orderText = header.Text;
            // Flips whatever the last direction was, whichever column was sorted before.
            this.pageControler.Order.sequenceType = this.pageControler.Order.sequenceType == SequenceType.DESC ? SequenceType.ASC : SequenceType.DESC;
            header.Text = this.pageControler.Order.orderText + this.pageControler.Order.orderSymbol;
            oldColumnHeader = header;
            this.pageControler.FirstPage(null, null);
        }
        /// <summary>
        /// Index of the row last matched by FindText, or -1 before any match; the next search
        /// starts just after it.
        /// </summary>
        int _currentItem = -1;
        /// <summary>
        /// 批量读取之后
        /// </summary>
        private void listViewData_afterBatchLoad(bool IsSuccess)
        {

            // Only "all results" mode needs the new page's checks rebuilt; IsSuccess is not looked
            // at.
            if (pageSelect == null || !pageSelect.IsSelectAll)
            { }
            else
            {
                CheckedCurrtItemList();
            }

        }

        /// <summary>
        /// 检索列
        /// </summary>
        [Editor("System.Windows.Forms.Design.ColumnHeaderCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [MergableProperty(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Localizable(true)]
        public ListView.ColumnHeaderCollection QueryResultColumns
        {
            get
            {
                return this.listViewData.Columns;
            }
        }



        /// <summary>
        /// 翻页处理程序
        /// </summary>
        [Browsable(false)]
        public IPageControler PageHandle
        {
            get
            {
                return pageControler;
            }
            // Removing by a new EventHandler works because delegates with the same target and
            // method compare equal.
            set
            {
                // The buttons stop driving the controller that is replaced.
                if (pageControler != null)
                {
                    this.Rerush.Click -= new EventHandler(pageControler.refurbish);
                    this.buttonGo.Click -= new EventHandler(pageControler.GoToPage);
                    this.buttonFirst.Click -= new EventHandler(pageControler.FirstPage);
                    this.buttonPre.Click -= new EventHandler(pageControler.PrePage);
                    this.buttonNext.Click -= new EventHandler(pageControler.NextPage);
                    this.buttonLast.Click -= new EventHandler(pageControler.LastPage);
                }
                pageControler = value;
                // With null, the buttons stay unwired and the selection state is left as it was.
                if (pageControler == null) return;
                InitPageHandle();
            }
        }

        /// <summary>
        /// Removing each handler before adding it keeps every button wired once, even if the same
        /// controller is set again. Checks and "all results" mode are reset, so a new controller
        /// starts with nothing selected.
        /// </summary>
        private void InitPageHandle()
        {
            CheckItemCollect.Clear();
            pageSelect = new PageSelect();
            // A new PageSelect starts with IsSelectAll false, so the tooltip goes back to the
            // "select all" wording.
            SelectAllPage.ToolTipText = "查询结果全选";
            this.Rerush.Click -= new EventHandler(pageControler.refurbish);
            this.Rerush.Click += new EventHandler(pageControler.refurbish);

            this.pageControler.PageNumEdit = this.textBoxPage;
            this.buttonGo.Click -= new EventHandler(pageControler.GoToPage);
            this.buttonGo.Click += new EventHandler(pageControler.GoToPage);
            this.buttonFirst.Click -= new EventHandler(pageControler.FirstPage);
            this.buttonFirst.Click += new EventHandler(pageControler.FirstPage);
            this.buttonPre.Click -= new EventHandler(pageControler.PrePage);
            this.buttonPre.Click += new EventHandler(pageControler.PrePage);
            this.buttonNext.Click -= new EventHandler(pageControler.NextPage);
            this.buttonNext.Click += new EventHandler(pageControler.NextPage);
            this.buttonLast.Click -= new EventHandler(pageControler.LastPage);
            this.buttonLast.Click += new EventHandler(pageControler.LastPage);
            this.pageControler.AttatchList(this.listViewData);


        }


        private void tsbFind_Click(object sender, EventArgs e)
        {
            DoFind(textBox.Text);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
                DoFind(textBox.Text);
        }

        /// <summary>
        /// Empty text is ignored; a failed search shows a message naming the text.
        /// </summary>
        private void DoFind(string text)
        {
            if (text == "") return;
            if (!FindText(text))
                LogManager.Instance.ShowMessage("未找到 " + text + " 的相关数据！");


        }

        /// <summary>
        /// The match is a plain substring test in any cell. For five rows with _currentItem 2, rows
        /// 3 and 4 are scanned first. If neither matches, _currentItem is reset to -1 and the call
        /// repeats over rows 0 to 4. The repeat happens at most once, because the second call
        /// starts at -1. A page with a single match keeps finding that same row.
        /// </summary>
        private bool FindText(string text)
        {

            // The search resumes after the previous hit; when no later row matches, it
            // searches the page once more from the top.
            for (int i = _currentItem + 1; i < listViewData.Items.Count; i++)
            {
                ListViewItem item = listViewData.Items[i];
                for (int j = 0; j < item.SubItems.Count; j++)
                {
                    // String.IndexOf(string) compares case-sensitively using the current culture.
                    if (item.SubItems[j].Text.IndexOf(text) >= 0)
                    {
                        listViewData.SelectedItems.Clear();
                        item.Selected = true;
                        _currentItem = item.Index;
                        return true;
                    }
                }
            }
            if (_currentItem >= 0) { _currentItem = -1; return FindText(text); }
            return false;
        }

        public BaseObject CurrentBaseObject
        {
            get
            {
                return _currentBaseObject;
            }
        }

        public IDControlParameter Parameter
        {
            get
            {
                return listViewData.Parameter;
            }
        }

        private void listViewData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewData.SelectedItems.Count == 0) return;
            ListViewItem item = listViewData.SelectedItems[0];
            long id = listViewData[item];
        }

        private void listViewData_DoubleClick(object sender, EventArgs e)
        {
            if (listViewData.SelectedItems.Count == 0) return;
            ListViewItem item = listViewData.SelectedItems[0];
            item.Selected = true;

        }

        /// <summary>
        /// 取得查询结果数据集合控件
        /// </summary>
        public IDListView QueryResult
        {
            get { return listViewData; }
        }

        private string _currtTable = string.Empty;
        private string _meteClassName = string.Empty;
        /// <summary>
        /// 获取或设置当前表名
        /// </summary>
        public string CurrtTable
        {
            get { return _currtTable; }
            set { _currtTable = value; }
        }

        /// <summary>
        /// 获取或设置当前对象类名
        /// </summary>
        public string MeteClassName
        {
            get { return _meteClassName; }
            set { _meteClassName = value; }
        }

        /// <summary>
        /// Base query for "all results" export; selectOut appends the exclusion clause to it.
        /// </summary>
        private string _currtAnsSQL = null;
        /// <summary>
        /// 当前查询SQL语句
        /// </summary>
        public string CurrtAnsSQL
        {
            get { return _currtAnsSQL; }
            set { _currtAnsSQL = value; }
        }

        /// <summary>
        /// 数据导出方法
        /// </summary>
        private void DataOut_Click(object sender, EventArgs e)
        {
            ExportObjectSet(CurrtAnsSQL);
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private bool ExportObjectSet(string sql)
        {
            return false;

        }

        /// <summary>
        /// The Tag's text must parse as a long, or long.Parse throws. The ContainsKey checks make
        /// repeated check or uncheck events harmless.
        /// </summary>
        private void listViewData_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                if (!_checkItemCollect.ContainsKey(long.Parse(e.Item.Tag.ToString())))
                {
                    _checkItemCollect.Add(long.Parse(e.Item.Tag.ToString()), e.Item);
                }
            }
            else
            {
                if (_checkItemCollect.ContainsKey(long.Parse(e.Item.Tag.ToString())))
                {
                    _checkItemCollect.Remove(long.Parse(e.Item.Tag.ToString()));
                }
            }


            // In "all results" mode, this also records whether the row is excluded.
            if (pageSelect != null && pageSelect.IsSelectAll)
            {
                long id = long.Parse(e.Item.Tag.ToString());
                pageSelect.customSelectDictionary.InPush(id, e.Item.Checked);
            }

        }

        /// <summary>
        /// Null until a controller is attached through PageHandle.
        /// </summary>
        private PageSelect pageSelect = null;
        /// <summary>
        /// 鼠标导出导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectOut(object sender, EventArgs e)
        {
            // At least one checked row is required, even in "all results" mode.
            if (_checkItemCollect.Count <= 0)
            {
                MessageBox.Show("请选择需要导出的数据!");
                return;
            }
            List<long> lst = new List<long>();
            if (pageSelect.IsSelectAll)
            {
                // With exclusions 7 and 9 this appends " AND ID <> 7 AND ID <> 9". Because the
                // text starts with AND, CurrtAnsSQL must already end in a WHERE clause it can
                // extend.
                string sql = _currtAnsSQL + pageSelect.WhereCondition;
                ExportObjectSet(sql);
                return;
            }
            else
                foreach (Int64 key in _checkItemCollect.Keys)
                {
                    lst.Add(key);
                }

            string sqlNumberString = string.Empty;
            int i = 0;
            // Puts a comma after every id but the last: keys 5, 9 and 12 give "5,9,12".
            foreach (long key in lst)
            {
                sqlNumberString += key;
                if (i + 1 < lst.Count) sqlNumberString += ",";
                i++;
            }
            ExportObjectSet("SELECT * FROM " + CurrtTable + " WHERE ID IN (" + sqlNumberString + ")");
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void Rerush_Click(object sender, EventArgs e)
        {
            pageControler.refurbish(null, null);
        }

        /// <summary>
        /// 全选所有页
        /// </summary>
        private void selectAllPage_Click(object sender, EventArgs e)
        {
            // Before a page controller is set there is no selection state to toggle.
            if (pageSelect == null) return;
            // The tooltip is set from the old state, so it names the action the next click will
            // take.
            SelectAllPage.ToolTipText = pageSelect.IsSelectAll ? "查询结果全选" : "取消结果全选";
            // The IsSelectAll setter also empties the exclusion dictionary.
            pageSelect.IsSelectAll = !pageSelect.IsSelectAll;

            // Both collections are cleared first, so the ItemChecked events raised by unchecking
            // have nothing left to remove.
            if (!pageSelect.IsSelectAll)
            {
                pageSelect.customSelectDictionary.Clear();
                _checkItemCollect.Clear();
                for (int i = 0; i < listViewData.Items.Count; i++)
                {
                    listViewData.Items[i].Checked = false;
                }
            }
            else
                CheckedCurrtItemList();
        }


        /// <summary>
        /// 选中翻页后的全选项
        /// </summary>
        public void CheckedCurrtItemList()
        {
            // Excluded ids are unchecked and every other row is checked. Tag is cast straight to
            // long here, so it must hold a boxed long. The ItemChecked events this raises push
            // back the same values, so the exclusions stay unchanged.
            for (int i = 0; i < listViewData.Items.Count; i++)
            {
                if (pageSelect.customSelectDictionary.ContainsKey((long)listViewData.Items[i].Tag))
                {
                    listViewData.Items[i].Checked = false;
                }
                else
                {
                    listViewData.Items[i].Checked = true;
                }
            }
        }
        /// <summary>
        /// 当前页全选
        /// </summary>
        private void selectAll_Click(object sender, EventArgs e)
        {
            // Each row's ItemChecked adds it to _checkItemCollect, and in "all results" mode
            // clears its exclusion. Any exception ends the loop silently.
            try
            {
                for (int i = 0; i < listViewData.Items.Count; i++)
                {
                    listViewData.Items[i].Checked = true;
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// 当前页反选
        /// </summary>
        private void UnSelect_Click(object sender, EventArgs e)
        {
            // Setting Checked already raises ItemChecked, which pushes the same value. Repeating
            // the push is harmless: a row going from checked to unchecked adds id 4 as an
            // exclusion once, and the second InPush(4, false) finds the key and does nothing.
            try
            {
                for (int i = 0; i < listViewData.Items.Count; i++)
                {
                    listViewData.Items[i].Checked = !listViewData.Items[i].Checked;
                    if (pageSelect != null && pageSelect.IsSelectAll)
                    {
                        long id = (long)listViewData.Items[i].Tag;
                        pageSelect.customSelectDictionary.InPush(id, listViewData.Items[i].Checked);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置编辑工具栏可见性
        /// </summary>
        /// <param name="IsVisible"></param>
        public void VisibleOfenTool(bool IsVisible)
        {
            // The "all results" button, refresh, paging and export keep their own visibility.
            tsbMenu.Visible = IsVisible;
            tsbBatchDelete.Visible = IsVisible;
            tsbBatchModify.Visible = IsVisible;

            selectAll.Visible = IsVisible;
            UnSelect.Visible = IsVisible;
            this.toolStripLabel1.Visible = IsVisible;
            this.tsbFind.Visible = IsVisible;
            this.textBox.Visible = IsVisible;
            this.toolStripSeparator2.Visible = IsVisible;
            this.toolStripSeparator1.Visible = IsVisible;

        }
        /* 代码换位分割  》》》》》》》》》》    （ 内 容 结 构 类 ） <<<<<<<<
         * ------------------------------------------------------------------*/
        /// <summary>
        /// 选中那些项
        /// </summary>
        public class PageSelect
        {
            /// <summary>
            /// Holds "all results" mode and the ids excluded from it.
            /// </summary>
            private bool _IsSelectAll = false;
            public CustomSelectDictionary customSelectDictionary = new CustomSelectDictionary();

            public PageSelect() { }

            /// <summary>
            /// 是否全选
            /// </summary>
            public bool IsSelectAll
            {
                // Any assignment, even of the same value, empties the exclusions.
                set
                {
                    customSelectDictionary.Clear();
                    _IsSelectAll = value;
                }
                get
                {
                    return _IsSelectAll;
                }

            }
            string _whereCondition = string.Empty;

            /// <summary>
            /// Built on each read from the current exclusions, one " AND ID &lt;&gt; id" term for
            /// each.
            /// </summary>
            public string WhereCondition
            {
                get
                {
                    string str = string.Empty;
                    foreach (long id in customSelectDictionary.Keys)
                    {
                        str += " AND ID <> " + id;

                    }
                    return str;
                }
            }
            /// <summary>
            /// 字典
            /// </summary>
            public class CustomSelectDictionary : Dictionary<long, bool>
            {
                /// <summary>
                /// Only unchecked ids are stored, always with the value false. InPush(3, false)
                /// adds 3. A later InPush(3, true) removes it. InPush(3, true) with no entry does
                /// nothing.
                /// </summary>
                public void InPush(long id, bool select)
                {
                    if (this.ContainsKey(id))
                    {
                        if (select) this.Remove(id);
                    }
                    else
                    {
                        if (!select) this.Add(id, select);
                    }
                }
            }

        }
    }
}
