/*
 * Drives PageDataView with a TestPageControler. Once PageHandle is set, the view hands its
 * ListView to the controller, and its tool strip items, found by their text, call the controller's
 * page methods. The tests also cover find by text, the check toggle on mouse down, and the sum
 * feature, which builds a separate one-row summary list and passes it to OnSum.
 */
using System.Linq;
using System.Windows.Forms;
using IDControls;
using Xunit;

public class PageDataViewTests
{
    /// <summary>
    /// Three columns match the controller's three cells per row: name, id and the text "x".
    /// </summary>
    private static PageDataView NewView(TestPageControler controler)
    {
        var view = new PageDataView();
        view.Columns.Add("name");
        view.Columns.Add("id");
        view.Columns.Add("text");
        view.PageHandle = controler;
        return view;
    }

    [Fact]
    public void PageToolPagesFindSelectsAndChecksToggle()
    {
        var controler = new TestPageControler();
        var view = NewView(controler);
        using (UI.Show(view))
        {
            Assert.Same(view.ListView, controler.List);
            // Attaching loads page 1, ids 1 to 10.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => (long)i), controler.Ids());
            UI.Item(view, "下一页").PerformClick();
            Assert.Equal(11, controler.Ids()[0]);
            UI.Item(view, "尾页").PerformClick();
            // The last page of 25 rows at 10 per page holds only ids 21 to 25.
            Assert.Equal(new long[] { 21, 22, 23, 24, 25 }, controler.Ids());
            UI.Item(view, "上一页").PerformClick();
            UI.Item(view, "首页").PerformClick();
            controler.PageNumEdit.Text = "2";
            UI.Item(view, "转到").PerformClick();
            Assert.Equal(new[] { "AttatchList", "NextPage", "LastPage", "PrePage", "FirstPage", "GoToPage" }, controler.Calls);
            Assert.Equal(11, controler.Ids()[0]);

            var second = new TestPageControler();
            // Swapping PageHandle moves the buttons to the new controller: the old one keeps its
            // six calls while the new one loads page 2.
            view.PageHandle = second;
            UI.Item(view, "下一页").PerformClick();
            Assert.Equal(6, controler.Calls.Count);
            Assert.Equal(11, second.Ids()[0]);

            var find = UI.Find<TextBox>(view, "textBox1");
            find.Text = "row14";
            UI.Find<Button>(view, "buttonFind").PerformClick();
            Assert.Equal("row14", view.ListView.SelectedItems.Cast<ListViewItem>().Single().Text);
            // Every row on page 2 (row11 to row20) contains "row1", and Return in the find box
            // selects row11, the first of them.
            find.Text = "row1";
            UI.Raise(find, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("row11", view.ListView.SelectedItems.Cast<ListViewItem>().Single().Text);

            // With CheckBoxes on, a mouse down on a row flips its check: the first press checks
            // the third row and the second unchecks it.
            view.CheckBoxes = true;
            var row = view.ListView.Items[2];
            UI.Raise(view.ListView, "OnMouseDown", UI.Mouse(row.Bounds));
            Assert.True(row.Checked);
            UI.Raise(view.ListView, "OnMouseDown", UI.Mouse(row.Bounds));
            Assert.False(row.Checked);
        }
    }

    [Fact]
    public void SumTotalsNumericColumnsAndCountsTheOthers()
    {
        // Three rows with ids 1 to 3, so the id column sums to 1 + 2 + 3 = 6, while the name and
        // text columns count their 3 rows.
        var controler = new TestPageControler { Rows = 3 };
        var view = NewView(controler);
        IDListView summary = null;
        view.OnSum += list => { summary = list; return true; };
        using (UI.Show(view))
        {
            // The sum button sits on the second tab, which is selected before the click.
            UI.Find<TabControl>(view, "tabControlClient").SelectedIndex = 1;
            UI.Find<Button>(view, "buttonSum").PerformClick();
        }
        // OnSum receives a new list, not the view's ListView; its single row holds one cell per
        // column, and its headers copy the view's.
        Assert.NotSame(view.ListView, summary);
        var cells = summary.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>();
        Assert.Equal(new[] { "3", "6", "3" }, cells.Select(c => c.Text));
        Assert.Equal(new[] { "name", "id", "text" }, summary.Columns.Cast<ColumnHeader>().Select(c => c.Text));
    }
}
