/*
 * Exercises DataViewItem, whose ControlType decides which inner value control it builds and
 * whether it gets a side button. The tests cover Value conversions: line breaks stripped, null
 * read as empty, and dates read in month/day/year form. They also cover the unconfirmed-code state
 * shown by IsOkCode and the fore colour, and the Enter-key chain of code events that stops at the
 * first false. The last tests show how mouse, leave and button events reach event handlers or an
 * attached RecordingProcesser.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDControls;
using Xunit;

public class DataViewItemTests
{
    [Fact]
    public void ControlTypeBuildsTheInnerControlAndValueFieldWorks()
    {
        var item = new DataViewItem();
        // A new item holds a text box before any ControlType is assigned.
        Assert.IsType<IDTextBox>(item.ValueControl);
        var built = new Dictionary<ControlType, Type> {
            { ControlType.ct_Edit, typeof(IDTextBox) }, { ControlType.ct_Code, typeof(IDTextBox) },
            { ControlType.ct_Reference, typeof(IDTextBox) }, { ControlType.ct_Memo, typeof(IDTextBox) },
            { ControlType.ct_ComboBox, typeof(IDComboBox) }, { ControlType.ct_DateTimePicker, typeof(IDDateTimePicker) },
            { ControlType.ct_Image, typeof(IDPictureBox) }, { ControlType.ct_Action, typeof(IDActionControl) } };
        foreach (var pair in built)
        {
            item.ControlType = pair.Key;
            Assert.IsType(pair.Value, item.ValueControl);
            // Only the code, reference and image types carry a side button; every other type in
            // the table must leave ControlButton null.
            bool button = pair.Key == ControlType.ct_Code || pair.Key == ControlType.ct_Reference || pair.Key == ControlType.ct_Image;
            Assert.Equal(button, item.ControlButton != null);
        }

        // PasswordChar lands on the IDTextBox built for the current type, so the type is set
        // before it.
        item.ControlType = ControlType.ct_Code;
        item.PasswordChar = '*';
        Assert.Equal('*', item.IDTextBox.PasswordChar);
        int changes = 0;
        item.Change += delegate { changes++; };
        // The CR LF pair is removed from the stored text, so "first\r\nline" reads back as
        // "firstline", and the assignment raises Change at least once.
        item.Value = "first\r\nline";
        Assert.Equal("firstline", item.Value);
        Assert.True(changes > 0);
        // Null reads back as an empty string, and Clear gives the same result.
        item.Value = null;
        Assert.Equal("", item.Value);
        item.Value = "x";
        item.Clear();
        Assert.Equal("", item.Value);
        // Disabling the item disables the value control and, for a code item, the side button too.
        item.SetEnabled(false);
        Assert.False(item.ValueControl.Enabled);
        Assert.False(item.ControlButton.Enabled);
    }

    [Fact]
    public void DateValueIsReadAsEnUsAndDbNullBlanksThePicker()
    {
        var item = new DataViewItem { ControlType = ControlType.ct_DateTimePicker };
        // Parsed as month/day/year: 12/31/2025 becomes 31 December 2025 and 1/2/2026 becomes 2
        // January 2026, while 31/12/2025 has no month 31 and throws FormatException.
        item.Value = "12/31/2025";
        Assert.Equal(new DateTime(2025, 12, 31), item.Value);
        // DBNull blanks the picker, which then reads back as null rather than a date.
        item.Value = DBNull.Value;
        Assert.Null(item.Value);
        item.Value = "1/2/2026";
        Assert.Equal(new DateTime(2026, 1, 2), item.Value);
        Assert.Throws<FormatException>(() => item.Value = "31/12/2025");
    }

    [Fact]
    public void EditOfACodeMarksItUnconfirmedUntilIsOkCode()
    {
        var item = new DataViewItem { ControlType = ControlType.ct_Code, ClassId = 7 };
        item.IsOkCode = true;
        // With a ClassId set, an edit drops IsOkCode and turns the text blue; confirming it again
        // turns the text black.
        item.Value = "A01";
        Assert.False(item.IsOkCode);
        Assert.Equal(Color.Blue, item.ValueControl.ForeColor);
        item.IsOkCode = true;
        Assert.Equal(Color.Black, item.ValueControl.ForeColor);

        // This item has no ClassId assigned, and its edit leaves IsOkCode true.
        var plain = new DataViewItem { ControlType = ControlType.ct_Code };
        plain.IsOkCode = true;
        plain.Value = "A01";
        Assert.True(plain.IsOkCode);
    }

    [Fact]
    public void EnterRunsTheCodeChainAndStopsAtTheFirstFalse()
    {
        var item = new DataViewItem { ControlType = ControlType.ct_Code, ClassId = 7 };
        var calls = new List<string>();
        // With handlers on the three code events, Enter calls them in the order fill, check,
        // query, and the query handler receives the item itself as e.Sender.
        item.ShortToFullCode += (s, e) => { calls.Add("fill"); return true; };
        item.CodeValidCheck += (s, e) => { calls.Add("check"); return true; };
        item.CodeQuery += (s, e) => { calls.Add("query"); Assert.Same(item, e.Sender); return true; };
        UI.Raise(item.ValueControl, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Assert.Equal(new[] { "fill", "check", "query" }, calls);

        // Through a processor the same chain runs. Each round refuses one step and expects every
        // call up to and including it, so refusing CodeValidCheck (index 1) leaves ShortToFullCode
        // and CodeValidCheck in Calls.
        var processer = new RecordingProcesser();
        var coded = new DataViewItem { ControlType = ControlType.ct_Code, ClassId = 7 };
        coded.AttachMessageProcesser(processer);
        var chain = new[] { "ShortToFullCode", "CodeValidCheck", "CodeQuery" };
        for (int refused = 0; refused < chain.Length; refused++)
        {
            processer.Refuse = chain[refused];
            processer.Calls.Clear();
            UI.Raise(coded.ValueControl, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(chain.Take(refused + 1), processer.Calls);
        }

        // An item left at its default type runs no code chain on Enter.
        var uncoded = new DataViewItem();
        uncoded.AttachMessageProcesser(processer);
        processer.Calls.Clear();
        UI.Raise(uncoded.ValueControl, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        Assert.Empty(processer.Calls);
    }

    [Fact]
    public void ProcesserAttachedTwiceIsRaisedOnceAndGetsTheItemsMouseMove()
    {
        var item = new DataViewItem { ControlType = ControlType.ct_Code };
        var processer = new RecordingProcesser();
        item.AttachMessageProcesser(processer);
        // The second attach must not double the calls: one Leave and one MouseMove are recorded,
        // and the MouseMove raised on the item itself reaches the processor.
        item.AttachMessageProcesser(processer);
        UI.Raise(item, "OnLeave", EventArgs.Empty);
        UI.Raise(item, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
        Assert.Equal(new[] { "Leave", "MouseMove" }, processer.Calls);
    }

    [Fact]
    public void SideButtonAndAfterSelectCodeReachTheHandlers()
    {
        var item = new DataViewItem { ControlType = ControlType.ct_Reference, ClickForQuery = true };
        var processer = new RecordingProcesser();
        bool allow = true;
        item.BeforeButtonMouseDown += (s, e) => { processer.Calls.Add("Before"); return allow; };
        var down = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
        // Before a processor is attached, a mouse down on the side button does not run
        // BeforeButtonMouseDown.
        UI.Raise(item.ControlButton, "OnMouseDown", down);
        Assert.Empty(processer.Calls);

        item.AttachMessageProcesser(processer);
        // With a processor, BeforeButtonMouseDown runs first. When it returns true,
        // ObjectButtonClick follows with forQuery true, matching ClickForQuery; when it returns
        // false, nothing follows Before.
        UI.Raise(item.ControlButton, "OnMouseDown", down);
        Assert.Equal(new[] { "Before", "ObjectButtonClick:True" }, processer.Calls);
        allow = false;
        UI.Raise(item.ControlButton, "OnMouseDown", down);
        Assert.Equal(new[] { "Before", "ObjectButtonClick:True", "Before" }, processer.Calls);

        int clicks = 0;
        // ButtonClick is raised by a plain click on the button, apart from the mouse-down chain.
        item.ButtonClick += delegate { clicks++; };
        UI.Raise(item.ControlButton, "OnClick", EventArgs.Empty);
        Assert.Equal(1, clicks);

        processer.Calls.Clear();
        // DoAfterSelectCode on args built from the item ends in the processor's AfterQueryCode.
        new CodeEventArgs(item).DoAfterSelectCode();
        Assert.Equal(new[] { "AfterQueryCode" }, processer.Calls);
    }
}
