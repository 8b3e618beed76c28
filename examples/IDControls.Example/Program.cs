/*
 * Builds a demo window with a header strip, a code item and a paged result view, fed by an
 * in-memory page controller. Each paging call sets the current page and then runs LoadPage, which
 * sorts all 25 rows by the order's field and direction, fills the attached list with one page and
 * updates the page box and count label.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Samples;
using BRIRARIA.IDControls;
using IDControls;

namespace IDControls.Example
{
    /// <summary>
    /// The host's part of paging: 25 made-up rows, 10 a page, sorted by the clicked column.
    /// </summary>
    public class ExamplePageControler : IPageControler
    {
        private const int PageSize = 10;
        public static readonly string[] Fields = { "Code", "Name", "Creator", "Created", "Modifier", "Modified", "Remark" };
        private readonly string[][] rows;
        private readonly PageView view;
        private readonly Order order = new Order();
        private IDListView list;
        private int page = 1;

        public ExamplePageControler(PageView view)
        {
            this.view = view;
            // Codes are zero-padded, so ordinal sort on Code matches numeric order; the Name
            // numbers count down from 25 unpadded, so ordinal order puts 10 before 2.
            rows = Enumerable.Range(1, 25).Select(i => new[] {
                "C" + i.ToString("000"), "物品" + (26 - i), "用户" + (i % 4), "2026-01-" + i.ToString("00"),
                "用户" + (i % 3), "2026-02-" + i.ToString("00"), i % 5 == 0 ? "备注" + i : "" }).ToArray();
        }

        public ToolStripTextBox PageNumEdit { get; set; }

        public Order Order
        {
            get { return order; }
        }

        private int PageCount
        {
            // Rounds up: (25 + 10 - 1) / 10 = 3 pages, the last one holding 5 rows.
            get { return (rows.Length + PageSize - 1) / PageSize; }
        }

        public void AttatchList(IDListView list)
        {
            this.list = list;
            LoadPage();
        }

        public void GoToPage(object sender, EventArgs e)
        {
            int number;
            // Text that isn't a whole number from 1 to PageCount keeps the current page, but the
            // page is still reloaded.
            if (int.TryParse(PageNumEdit.Text, out number) && number >= 1 && number <= PageCount)
                page = number;
            LoadPage();
        }

        public void FirstPage(object sender, EventArgs e) { page = 1; LoadPage(); }
        public void PrePage(object sender, EventArgs e) { page = Math.Max(1, page - 1); LoadPage(); }
        public void NextPage(object sender, EventArgs e) { page = Math.Min(PageCount, page + 1); LoadPage(); }
        public void LastPage(object sender, EventArgs e) { page = PageCount; LoadPage(); }
        public void refurbish(object sender, EventArgs e) { LoadPage(); }

        private void LoadPage()
        {
            // An unset or unknown orderName gives IndexOf -1, which Math.Max turns into column 0,
            // so the sort falls back to Code.
            int field = Math.Max(0, Array.IndexOf(Fields, order.orderName));
            var sorted = order.sequenceType == SequenceType.ASC
                ? rows.OrderBy(r => r[field], StringComparer.Ordinal)
                : rows.OrderByDescending(r => r[field], StringComparer.Ordinal);
            list.Items.Clear();
            foreach (string[] row in sorted.Skip((page - 1) * PageSize).Take(PageSize))
            {
                // The id is the row's index in the unsorted array plus one, so a row keeps its id
                // whatever the sort.
                var item = (ListViewItem)list.AddItem(Array.IndexOf(rows, row) + 1, row[0]);
                item.SubItems.AddRange(row.Skip(1).ToArray());
            }
            list.AfterBatchLoad(true);
            if (PageNumEdit != null) PageNumEdit.Text = page.ToString();
            view.PageCountNum.Text = "/" + PageCount;
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var form = new Form { Text = "IDControls", Width = 760, Height = 420 };
            var pageView = new PageView { Dock = DockStyle.Fill };
            for (int i = 0; i < pageView.QueryResultColumns.Count; i++)
                pageView.QueryResultColumns[i].Tag = ExamplePageControler.Fields[i];
            var code = new DataViewItem { ControlType = ControlType.ct_Code, ClassId = 1, Dock = DockStyle.Top };
            var header = new GradientHeaderStrip { Dock = DockStyle.Top };
            header.Items.Add(new ToolStripLabel("查询"));
            // Docking lays controls out from the last added to the first, so header goes on top,
            // code under it, and pageView fills what is left.
            form.Controls.Add(pageView);
            form.Controls.Add(code);
            form.Controls.Add(header);
            pageView.PageHandle = new ExamplePageControler(pageView);
            Application.Run(form);
        }
    }
}
