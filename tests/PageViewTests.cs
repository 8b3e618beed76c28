/*
 * Covers PageView, whose QueryResult list is filled by an attached TestPageControler. The tests
 * page through tool strip items found by name and search the loaded rows with a find that resumes
 * after the last hit and shows a message form when nothing matches. They also sort by clicking
 * headers whose Tag carries an order name, keep checks and a select-all with exceptions across
 * pages, and build the WHERE text from PageSelect's exceptions. Messages finds open forms by their
 * title to see whether the no-match message came up.
 */
using System.Linq;
using System.Windows.Forms;
using BRIRARIA.IDControls;
using IDControls;
using Xunit;

public class PageViewTests
{
    private static string Selected(PageView view)
    {
        // Single throws unless exactly one row is selected, so each call also checks that find
        // left one selection.
        return view.QueryResult.SelectedItems.Cast<ListViewItem>().Single().Text;
    }

    private static Form[] Messages()
    {
        return Application.OpenForms.Cast<Form>().Where(f => f.Text == "提示").ToArray();
    }

    [Fact]
    public void ToolbarPagesThroughTheControler()
    {
        var view = new PageView();
        var controler = new TestPageControler();
        view.PageHandle = controler;
        using (UI.Show(view))
        {
            Assert.Same(view.QueryResult, controler.List);
            UI.Item(view, "buttonNext").PerformClick();
            Assert.Equal(11, controler.Ids()[0]);
            UI.Item(view, "buttonLast").PerformClick();
            Assert.Equal(21, controler.Ids()[0]);
            UI.Item(view, "buttonPre").PerformClick();
            UI.Item(view, "buttonFirst").PerformClick();
            Assert.Equal(1, controler.Ids()[0]);
            // Page 3 of the default 25 rows starts at id 21.
            UI.Item(view, "textBoxPage").Text = "3";
            UI.Item(view, "buttonGo").PerformClick();
            Assert.Equal(21, controler.Ids()[0]);
            // Rerush ends in refurbish, which reloads the current page and is expected as the last
            // call.
            UI.Item(view, "Rerush").PerformClick();
            Assert.Equal(new[] { "AttatchList", "NextPage", "LastPage", "PrePage", "FirstPage", "GoToPage" },
                controler.Calls.Take(6));
            Assert.Equal("refurbish", controler.Calls.Last());

            var second = new TestPageControler();
            view.PageHandle = second;
            int calls = controler.Calls.Count;
            UI.Item(view, "buttonNext").PerformClick();
            // After the swap, the old controller receives no more calls.
            Assert.Equal(calls, controler.Calls.Count);
            Assert.Equal(11, second.Ids()[0]);
        }
    }

    [Fact]
    public void FindResumesAfterTheLastHitAndReportsNoMatch()
    {
        var view = new PageView();
        view.PageHandle = new TestPageControler();
        using (UI.Show(view))
        {
            var text = UI.Item(view, "textBox");
            var find = UI.Item(view, "tsbFind");
            // The first find picks row1; the next click resumes after it and skips row2 to row9,
            // which do not contain "row1", landing on row10. Return in the text box runs find
            // again and wraps back to row1.
            text.Text = "row1";
            find.PerformClick();
            Assert.Equal("row1", Selected(view));
            find.PerformClick();
            Assert.Equal("row10", Selected(view));
            UI.Raise(((ToolStripTextBox)text).TextBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("row1", Selected(view));
            // Only row2 on page 1 contains "2", so the second click wraps round to the same row.
            text.Text = "2";
            find.PerformClick();
            find.PerformClick();
            Assert.Equal("row2", Selected(view));

            // Empty text shows no message. Text with no match opens a form titled 提示 holding the
            // message, and the earlier selection stays in place.
            text.Text = "";
            find.PerformClick();
            Assert.Empty(Messages());
            text.Text = "zzz";
            find.PerformClick();
            var message = Messages().Single();
            Assert.Equal("未找到 zzz 的相关数据！", message.Controls[0].Text);
            message.Close();
            Assert.Equal("row2", Selected(view));
        }
    }

    [Fact]
    public void HeaderClickSortsThroughTheOrderAndFlipsTheDirection()
    {
        using (var view = new PageView())
        {
            // Starting on page 2 shows that a sort reloads from the first page.
            var controler = new TestPageControler { Page = 2 };
            view.PageHandle = controler;
            var columns = view.QueryResultColumns;
            columns[0].Tag = "Code";
            columns[1].Tag = "Name";
            // The first click on a column sorts by its Tag descending, appends the order symbol to
            // the header text, and reloads through FirstPage, which puts Page back to 1.
            UI.Raise(view.QueryResult, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal("Code", controler.Order.orderName);
            Assert.Equal(SequenceType.DESC, controler.Order.sequenceType);
            string descending = controler.Order.orderSymbol;
            Assert.Equal("编码" + descending, columns[0].Text);
            Assert.Equal("FirstPage", controler.Calls.Last());
            Assert.Equal(1, controler.Page);

            // A second click on the same column flips to ascending with a different symbol.
            // Clicking another column restores the first header's plain text and puts the
            // descending symbol on the new one.
            UI.Raise(view.QueryResult, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(SequenceType.ASC, controler.Order.sequenceType);
            Assert.NotEqual(descending, controler.Order.orderSymbol);
            Assert.Equal("编码" + controler.Order.orderSymbol, columns[0].Text);
            UI.Raise(view.QueryResult, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal("编码", columns[0].Text);
            Assert.Equal("名称" + descending, columns[1].Text);
            Assert.Equal("Name", controler.Order.orderName);

            int calls = controler.Calls.Count;
            // Column 2 was given no Tag here; clicking it changes neither its text nor the
            // controller's calls.
            UI.Raise(view.QueryResult, "OnColumnClick", new ColumnClickEventArgs(2));
            Assert.Equal("创建人", columns[2].Text);
            Assert.Equal(calls, controler.Calls.Count);
        }
    }

    [Fact]
    public void ChecksFollowThePageAndSelectAllKeepsExceptionsAcrossPages()
    {
        var view = new PageView();
        var controler = new TestPageControler();
        view.PageHandle = controler;
        using (UI.Show(view))
        {
            var items = view.QueryResult.Items;
            // CheckItemCollect is keyed by row id: checking the first row adds id 1, and
            // unchecking removes it.
            items[0].Checked = true;
            Assert.Equal(new long[] { 1 }, view.CheckItemCollect.Keys);
            items[0].Checked = false;
            Assert.Empty(view.CheckItemCollect);
            items[1].Checked = true;
            // selectAll checks all ten rows of the page. After row 5 is unchecked, UnSelect
            // inverts the page, leaving only id 5 checked.
            UI.Item(view, "selectAll").PerformClick();
            Assert.Equal(10, view.CheckItemCollect.Count);
            items[4].Checked = false;
            UI.Item(view, "UnSelect").PerformClick();
            Assert.Equal(new long[] { 5 }, view.CheckItemCollect.Keys);

            // SelectAllPage checks rows on every page. The unchecked id 3 is remembered as an
            // exception, so the next page arrives fully checked and page 1 comes back with only id
            // 3 unchecked.
            UI.Item(view, "SelectAllPage").PerformClick();
            Assert.True(items.Cast<ListViewItem>().All(i => i.Checked));
            items[2].Checked = false;
            UI.Item(view, "buttonNext").PerformClick();
            Assert.True(items.Cast<ListViewItem>().All(i => i.Checked));
            UI.Item(view, "buttonFirst").PerformClick();
            Assert.Equal(new long[] { 3 }, items.Cast<ListViewItem>().Where(i => !i.Checked).Select(i => (long)i.Tag));

            // A second SelectAllPage turns the mode off, unchecking every row and emptying
            // CheckItemCollect.
            UI.Item(view, "SelectAllPage").PerformClick();
            Assert.DoesNotContain(items.Cast<ListViewItem>(), i => i.Checked);
            Assert.Empty(view.CheckItemCollect);
        }
    }

    [Fact]
    public void PageSelectKeepsOnlyTheExceptionsInItsWhereCondition()
    {
        // With IsSelectAll on, customSelectDictionary holds per-id exceptions. False entries
        // become " AND ID <> id" clauses, the repeated 9 appears once, 7 pushed as true adds
        // nothing, and pushing 5 as true removes its clause. With IsSelectAll off, the condition
        // is empty.
        var select = new PageView.PageSelect { IsSelectAll = true };
        var exceptions = select.customSelectDictionary;
        exceptions.InPush(5, false);
        exceptions.InPush(9, false);
        exceptions.InPush(9, false);
        exceptions.InPush(7, true);
        Assert.Equal(" AND ID <> 5 AND ID <> 9", select.WhereCondition);
        exceptions.InPush(5, true);
        Assert.Equal(" AND ID <> 9", select.WhereCondition);
        select.IsSelectAll = false;
        Assert.Equal("", select.WhereCondition);
    }

    [Fact]
    public void VisibleOfenToolHidesTheEditTools()
    {
        using (var view = new PageView())
        {
            // False hides the menu, batch, selection and find items while the paging buttons stay
            // available; true brings them back.
            view.VisibleOfenTool(false);
            foreach (string name in new[] { "tsbMenu", "tsbBatchDelete", "tsbBatchModify", "selectAll", "UnSelect", "tsbFind", "textBox" })
                Assert.False(UI.Item(view, name).Available);
            Assert.True(UI.Item(view, "buttonNext").Available);
            view.VisibleOfenTool(true);
            Assert.True(UI.Item(view, "tsbFind").Available);
        }
    }
}
