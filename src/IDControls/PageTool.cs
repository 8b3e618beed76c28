/*
 * User control holding a tool strip with a page-number box and go, first, previous, next and last
 * buttons. Setting PageHandle hands the box to the controller as its PageNumEdit and routes each
 * button's Click to the matching controller method, so the buttons keep no paging state of their
 * own.
 */
using System;
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// Paging bar whose buttons page through the attached page controller.
    /// </summary>
    public class PageTool : UserControl
    {
        private ToolStrip toolStrip = new ToolStrip();
        private ToolStripTextBox textBoxPage = new ToolStripTextBox();
        private ToolStripButton buttonGo = new ToolStripButton("转到");
        private ToolStripButton buttonFirst = new ToolStripButton("首页");
        private ToolStripButton buttonPre = new ToolStripButton("上一页");
        private ToolStripButton buttonNext = new ToolStripButton("下一页");
        private ToolStripButton buttonLast = new ToolStripButton("尾页");
        private IPageControler pageControler = null;

        public PageTool()
        {
            // Mono sizes a ToolStripTextBox by its text, so the empty box would be 0 wide.
            textBoxPage.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            // The strip fills the whole control, so the control's size sets the bar's size.
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // Items show left to right in this order.
            toolStrip.Items.AddRange(new ToolStripItem[] {
                textBoxPage, buttonGo, buttonFirst, buttonPre, buttonNext, buttonLast});
            this.Controls.Add(toolStrip);
        }

        public IPageControler PageHandle
        {
            get
            {
                return pageControler;
            }
            set
            {
                // The buttons stop driving the controller that is replaced, or that is assigned
                // again, so each click reaches the current controller once.
                if (pageControler != null)
                {
                    // A newly made delegate removes the earlier one because delegates compare
                    // equal by target and method.
                    this.buttonGo.Click -= new EventHandler(pageControler.GoToPage);
                    this.buttonFirst.Click -= new EventHandler(pageControler.FirstPage);
                    this.buttonPre.Click -= new EventHandler(pageControler.PrePage);
                    this.buttonNext.Click -= new EventHandler(pageControler.NextPage);
                    this.buttonLast.Click -= new EventHandler(pageControler.LastPage);
                }
                pageControler = value;
                // Assigning null leaves the buttons unwired.
                if (pageControler == null) return;
                // The controller reads the typed page from this box when go is clicked.
                this.pageControler.PageNumEdit = this.textBoxPage;
                this.buttonGo.Click += new EventHandler(pageControler.GoToPage);
                this.buttonFirst.Click += new EventHandler(pageControler.FirstPage);
                this.buttonPre.Click += new EventHandler(pageControler.PrePage);
                this.buttonNext.Click += new EventHandler(pageControler.NextPage);
                this.buttonLast.Click += new EventHandler(pageControler.LastPage);
            }
        }
    }
}
