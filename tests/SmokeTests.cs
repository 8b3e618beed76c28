using System.Windows.Forms;
using IDControls;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Builds()
    {
        var d = new DataViewItem();
        Assert.IsType<IDTextBox>(d.ValueControl);
        foreach (ControlType t in System.Enum.GetValues(typeof(ControlType))) d.ControlType = t;
        var pv = new BRIRARIA.IDControls.PageView();
        var f = new Form();
        f.Controls.Add(pv);
        f.Show();
        Application.DoEvents();
        f.Close();
    }
}
