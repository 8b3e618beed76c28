/*
 * Supplies test doubles and helpers shared by the test classes. RecordingProcesser implements
 * IMessageProcesser by appending each call's name to Calls, and its code methods return false only
 * for the name held in Refuse. TestPageControler implements IPageControler over a fixed row count
 * and refills the attached IDListView on every page call. UI shows controls in a form, raises
 * protected On... methods by reflection and finds controls and tool strip items by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IDControls;

/// <summary>
/// The message processor a host would hand in; it records each call by name.
/// </summary>
public class RecordingProcesser : IMessageProcesser
{
    /// <summary>
    /// Call names in arrival order; tests clear it between steps.
    /// </summary>
    public readonly List<string> Calls = new List<string>();
    /// <summary>
    /// Name of the one code method that returns false; null lets every step through.
    /// </summary>
    public string Refuse;
    /// <summary>
    /// The node or item passed to the latest AfterExpand, so a test can check which one expanded.
    /// </summary>
    public object LastItem;

    /// <summary>
    /// Records the call and approves it unless it is the refused one, which lets a test stop the
    /// code chain at any step.
    /// </summary>
    private bool Code(string name)
    {
        Calls.Add(name);
        return name != Refuse;
    }

    public bool ShortToFullCode(object sender, CodeEventArgs e) { return Code("ShortToFullCode"); }
    public bool CodeValidCheck(object sender, CodeEventArgs e) { return Code("CodeValidCheck"); }
    public bool CodeQuery(object sender, CodeEventArgs e) { return Code("CodeQuery"); }
    public bool AfterQueryCode(object sender, CodeEventArgs e) { return Code("AfterQueryCode"); }
    public void ObjectButtonClick(object sender, CodeEventArgs e, bool forQuery) { Calls.Add("ObjectButtonClick:" + forQuery); }
    public void IdControlMouseMove(object sender, MouseEventArgs e) { Calls.Add("MouseMove"); }
    public void IdControlMouseDown(object sender, MouseEventArgs e) { Calls.Add("MouseDown"); }
    public void ObjectDoubleClick(object sender, MouseEventArgs e) { Calls.Add("DoubleClick"); }
    public void IdControlMouseHover(object sender, EventArgs e) { Calls.Add("MouseHover"); }
    public void IdControlLeave(object sender, EventArgs e) { Calls.Add("Leave"); }
    public void IdControlGiveFeedback(object sender, GiveFeedbackEventArgs e) { Calls.Add("GiveFeedback"); }
    public void IdControlDragEnter(object sender, DragEventArgs e) { Calls.Add("DragEnter"); }
    public void IdControlDragDrop(object sender, DragEventArgs e) { Calls.Add("DragDrop"); }
    public void TreeViewAfterExpand(object sender, TreeViewEventArgs e) { Calls.Add("AfterExpand"); LastItem = e.Node; }
    public void TreeListViewAfterExpand(object sender, TreeListViewEventArgs e) { Calls.Add("AfterExpand"); LastItem = e.Item; }

    /// <summary>
    /// Controls subscribe here when the processor is attached; SetHoverTime invokes it directly, so
    /// with no subscriber it throws NullReferenceException.
    /// </summary>
    public event IDControlParameter.SetHoverTimeHander OnSetHoverTime;

    public void SetHoverTime(int hoverTime)
    {
        OnSetHoverTime(hoverTime);
    }
}

/// <summary>
/// The page controller a host would hand in: rows "row1".."rowN" with ids 1..N, the second cell
/// holding the id again and the third the text "x".
/// </summary>
public class TestPageControler : IPageControler
{
    /// <summary>
    /// The defaults give three pages of ten, the last holding rows 21 to 25.
    /// </summary>
    public int Rows = 25, PageSize = 10, Page = 1;
    public IDListView List;
    public readonly List<string> Calls = new List<string>();
    private Order order = new Order();

    public ToolStripTextBox PageNumEdit { get; set; }
    public Order Order { get { return order; } }
    /// <summary>
    /// Rounds up: 25 rows at 10 per page give (25 + 9) / 10 = 3 pages.
    /// </summary>
    private int Pages { get { return (Rows + PageSize - 1) / PageSize; } }

    /// <summary>
    /// Attaching loads the current page at once, so a list has rows as soon as a view hands it
    /// over.
    /// </summary>
    public void AttatchList(IDListView list) { List = list; Load("AttatchList"); }
    /// <summary>
    /// Reads the target page from the tool strip text box the view supplies; int.Parse throws on
    /// non-numeric text.
    /// </summary>
    public void GoToPage(object sender, EventArgs e) { Page = int.Parse(PageNumEdit.Text); Load("GoToPage"); }
    public void FirstPage(object sender, EventArgs e) { Page = 1; Load("FirstPage"); }
    public void PrePage(object sender, EventArgs e) { Page--; Load("PrePage"); }
    public void NextPage(object sender, EventArgs e) { Page++; Load("NextPage"); }
    public void LastPage(object sender, EventArgs e) { Page = Pages; Load("LastPage"); }
    public void refurbish(object sender, EventArgs e) { Load("refurbish"); }

    /// <summary>
    /// Replaces the list's rows with the current page: page 2 loads ids 11 to 20, and page 3 of 25
    /// rows loads 21 to 25. Each row gets its id as the second cell and "x" as the third, then
    /// AfterBatchLoad(true) reports success.
    /// </summary>
    private void Load(string call)
    {
        Calls.Add(call);
        List.Items.Clear();
        for (int id = (Page - 1) * PageSize + 1; id <= Math.Min(Rows, Page * PageSize); id++)
        {
            ListViewItem item = (ListViewItem)List.AddItem(id, "row" + id);
            item.SubItems.Add(id.ToString());
            item.SubItems.Add("x");
        }
        List.AfterBatchLoad(true);
    }

    public long[] Ids()
    {
        // Reads ids back through the list's own indexer, in display order.
        return List.Items.Cast<ListViewItem>().Select(i => List[i]).ToArray();
    }
}

public static class UI
{
    /// <summary>
    /// Raises a control's protected On... method, as the window system would.
    /// </summary>
    public static void Raise(object target, string method, EventArgs e)
    {
        // Looks the method up by name and by the exact runtime type of e, so the args must match
        // the parameter type; with no such method, GetMethod returns null and the Invoke call
        // throws.
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
            null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
    }

    public static MouseEventArgs Mouse(System.Drawing.Rectangle r, int clicks = 1)
    {
        // Points 5 pixels in from the left of r at half its height, inside the item whose bounds r
        // are.
        return new MouseEventArgs(MouseButtons.Left, clicks, r.X + 5, r.Y + r.Height / 2, 0);
    }

    /// <summary>
    /// Returns the form so callers can dispose it with using; DoEvents lets the new window handle
    /// its pending messages first.
    /// </summary>
    public static Form Show(params Control[] controls)
    {
        Form form = new Form();
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        // Searches all descendants and takes the first match; with none, indexing [0] throws.
        return (T)root.Controls.Find(name, true)[0];
    }

    public static ToolStripItem Item(Control root, string name)
    {
        // Matches Name or Text, so an item can also be found by its visible text.
        return FindStrips(root).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == name || i.Text == name);
    }

    /// <summary>
    /// Recurses through every nested control and yields tool strips depth-first.
    /// </summary>
    private static IEnumerable<ToolStrip> FindStrips(Control root)
    {
        foreach (Control c in root.Controls)
        {
            if (c is ToolStrip) yield return (ToolStrip)c;
            foreach (ToolStrip s in FindStrips(c)) yield return s;
        }
    }
}
