/*
 * Runs the same checks over seven simple id controls, each built fresh by the Controls theory
 * data. Names must split into class and property parts, Parameter must be one stable object,
 * processor events must arrive once despite a double attach, and hover time must be pushed from
 * the processor. A separate test pins ControlNameTool's rule of splitting at the first underscore.
 */
using System;
using System.Windows.Forms;
using IDControls;
using Xunit;

public class OtherControlsTests
{
    public static TheoryData<Control> Controls()
    {
        return new TheoryData<Control> { new IDDateTimePicker(), new IDPictureBox(), new IDPropertyGrid(),
            new IDRichTextBox(), new IDTextBox(), new IDComboBox(), new IDActionControl() };
    }

    [Theory]
    [MemberData(nameof(Controls))]
    public void IdControlNamesParameterAndProcessorWork(Control control)
    {
        var id = (IIdControl)control;
        control.Name = "Goods_Price";
        Assert.Equal("Goods", id.ClassName);
        Assert.Equal("Price", id.PropertyName);
        // Parameter must return the same object on each read.
        Assert.Same(id.Parameter, id.Parameter);

        using (UI.Show(control))
        {
            var processer = new RecordingProcesser();
            id.AttachMessageProcesser(processer);
            id.AttachMessageProcesser(processer);
            UI.Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 2, 2, 0));
            UI.Raise(control, "OnMouseHover", EventArgs.Empty);
            Assert.Equal(new[] { "MouseMove", "MouseHover" }, processer.Calls);
            processer.SetHoverTime(250);
            // Read through reflection from each control's own HoverTime property.
            Assert.Equal(250, (int)control.GetType().GetProperty("HoverTime").GetValue(control));
        }
    }

    [Fact]
    public void ControlNameToolSplitsAtTheFirstUnderscore()
    {
        // A name without an underscore has an empty class name and is all property;
        // Goods_Unit_Price splits only at the first underscore, into Goods and Unit_Price.
        Assert.Equal("", ControlNameTool.GetClassName("Price"));
        Assert.Equal("Price", ControlNameTool.GetPropertyName("Price"));
        Assert.Equal("Goods", ControlNameTool.GetClassName("Goods_Unit_Price"));
        Assert.Equal("Unit_Price", ControlNameTool.GetPropertyName("Goods_Unit_Price"));
    }
}
