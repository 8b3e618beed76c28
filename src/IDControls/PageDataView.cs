/*
 * A user control that shows a page of results in a list, with a find box and a page bar, plus a
 * second tab that totals the list's columns. Setting PageHandle gives the page controller to the
 * page bar and attaches the result list to it. The find button selects the first row with any cell
 * containing the typed text. The sum button rebuilds the totals list from the current rows and
 * then hands it to OnSum subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// 分页表格控件
    /// </summary>
    public partial class PageDataView : UserControl
    {
		/// <summary>
		/// Set only through PageHandle. SumData calls it when the list has no columns, so it must
		/// be set before the sum button is used then.
		/// </summary>
		private IPageControler pageControler = null;

        public PageDataView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用户页面控制
        /// </summary>
        [Browsable(false)]
        public IPageControler PageHandle
        {
            get
            {
                return pageControler;
            }
            // Null is stored but skips InitPageHandle, so the page bar and the list stay bound to
            // the previous controller.
            set
            {
                pageControler = value;
                if (value == null) return;
                InitPageHandle();
            }
        }

        private void InitPageHandle()
        {
            pageTool.PageHandle = PageHandle;
            PageHandle.AttatchList(ListViewData);
        }

        public bool CheckBoxes
        {
            get
            {
                return ListViewData.CheckBoxes; 
            }
            set
            {
                ListViewData.CheckBoxes = value;
            }
        }

        public bool MultiSelect
        {
            get
            {
                return ListViewData.MultiSelect;
            }
            set
            {
                ListViewData.MultiSelect = value;
            }
        }

        /// <summary>
        /// With checkboxes on, a left click anywhere on a row flips its check state. Clicks on
        /// empty space, or with other buttons, do nothing.
        /// </summary>
        private void ListViewData_MouseDown(object sender, MouseEventArgs e)
        {
            if (!ListViewData.CheckBoxes)
                return;
            ListViewItem item;
            if (e.Button==MouseButtons.Left)
            {
                item=ListViewData.GetItemAt (e.X ,e.Y);
                if (item==null)
                    return;
                item.Checked =!item.Checked ;
            }
        }

        public IDListView ListView
        {
            get
            {
                return ListViewData;
            }
        }

        [MergableProperty(false),Localizable(true),Editor("System.Windows.Forms.Design.ColumnHeaderCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",typeof(System.Drawing.Design.UITypeEditor)),DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public System.Windows.Forms.ListView.ColumnHeaderCollection Columns
        {
            get
            {
                return ListViewData.Columns;
            }
        }

        #region 定位
        /// <summary>
        /// Scans rows top to bottom and each row's cells left to right, where SubItems[0] is the
        /// row text. Matching is a case-sensitive substring test, so an empty search text matches
        /// the first row that has a cell. Only the first match is selected, after the earlier
        /// selection is cleared.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in ListViewData.Items)
            {
                
                for(int i=0;i<li.SubItems.Count;i++)
                {
                    if (li.SubItems[i].Text.IndexOf (textBox1.Text ) >= 0)
                    {
                        ListViewData.SelectedItems.Clear();
                        li.Selected = true;
                        return;
                    }
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the box runs the same search; the handler ignores its arguments, so passing
            // nulls works.
            if(e.KeyCode==Keys.Return)
                buttonFind_Click(null, null);
        }
        #endregion

        #region 统计
        public delegate bool SumEventHandler(IDListView listview);
        private event SumEventHandler sumHandlers;
        public event SumEventHandler OnSum
        {
            add
            {
                sumHandlers += value; 
            }
            remove
            {
                sumHandlers -= value;
            }
        }

        /// <summary>
        /// Always invokes the handlers with ListViewSum, whatever the argument. With several
        /// handlers only the last one's bool comes back, and it is ignored.
        /// </summary>
        private void DoSum(IDListView listview)
        {
            
            if (this.sumHandlers != null)
            {
                sumHandlers.Invoke(ListViewSum);
            }
            
        }

        /// <summary>
        /// The totals row is built first, so OnSum handlers receive a filled ListViewSum and can
        /// change it.
        /// </summary>
        private void buttonSum_Click(object sender, EventArgs e)
        {
            SumData();
            DoSum(ListViewSum);
        }

        /// <summary>
        /// Per-column tally: Count counts every row, Sum adds the cells that parse, and IsNumber
        /// turns false at the first cell that does not parse.
        /// </summary>
        private struct SumStruct
        {
            public int Count;
            public float Sum;
            public bool IsNumber;
        }

        /// <summary>
        /// Rebuilds ListViewSum as a single row under cloned copies of the data columns. Column
        /// counts are read after GoToPage, so any columns it adds are used. A column whose cells
        /// all parse shows their sum, otherwise the row count: "1.5", "2" gives 3.5, while "1.5",
        /// "2", "x" gives 3. With no rows, every column shows 0. Each row needs a subitem for every
        /// column, or the index throws.
        /// </summary>
        private void SumData()
        {
            if (ListViewData.Columns.Count == 0)
            {
                pageControler.GoToPage(null ,null );
            }
            // Clear removes columns as well as items, so the columns are copied fresh from the
            // data list on every run.
            ListViewSum.Clear();
            for (int i = 0; i < ListViewData.Columns.Count; i++)
                ListViewSum.Columns.Add((ColumnHeader)ListViewData.Columns[i].Clone());
            ListViewItem li = ListViewSum.Items.Add("");
            for (int i = 0; i < ListViewData.Columns.Count; i++)
            {
                SumStruct ss = new SumStruct();
                ss.IsNumber = true;
                foreach (ListViewItem item in ListViewData.Items)
                {
                    String txt = "";
                    if (i == 0)
                        txt = item.Text;
                    else
                        txt = item.SubItems[i].Text;
                    ss.Count++;
                    Single tmp;
                    // TryParse follows the current culture's number format. One unparsable cell
                    // makes the whole column show a count, even if the other cells parsed.
                    if (!Single.TryParse(txt, out tmp))
                    {
                        ss.IsNumber = false;
                    }
                    else
                    {
                        ss.Sum += tmp;
                    }
                }
                String result = "";
                if (ss.IsNumber == true)
                {
                    result = ss.Sum.ToString();
                }
                else
                {
                    result = ss.Count.ToString();
                }
                if (i == 0)
                {
                    li.Text = result;
                }
                else
                {
                    li.SubItems.Add(result);
                }
            }
        }
        #endregion

        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
