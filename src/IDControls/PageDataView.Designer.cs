namespace IDControls
{
    partial class PageDataView
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tabControlClient = new System.Windows.Forms.TabControl();
            this.tabPageResult = new System.Windows.Forms.TabPage();
            this.ListViewData = new IDControls.IDListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonFind = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pageTool = new IDControls.PageTool();
            this.tabPageSum = new System.Windows.Forms.TabPage();
            this.ListViewSum = new IDControls.IDListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonSum = new System.Windows.Forms.Button();
            this.tabControlClient.SuspendLayout();
            this.tabPageResult.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageSum.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlClient
            // 
            this.tabControlClient.Controls.Add(this.tabPageResult);
            this.tabControlClient.Controls.Add(this.tabPageSum);
            this.tabControlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlClient.Location = new System.Drawing.Point(0, 0);
            this.tabControlClient.Name = "tabControlClient";
            this.tabControlClient.SelectedIndex = 0;
            this.tabControlClient.Size = new System.Drawing.Size(565, 275);
            this.tabControlClient.TabIndex = 2;
            // 
            // tabPageResult
            // 
            this.tabPageResult.Controls.Add(this.ListViewData);
            this.tabPageResult.Controls.Add(this.panel1);
            this.tabPageResult.Controls.Add(this.pageTool);
            this.tabPageResult.Location = new System.Drawing.Point(4, 21);
            this.tabPageResult.Name = "tabPageResult";
            this.tabPageResult.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResult.Size = new System.Drawing.Size(557, 250);
            this.tabPageResult.TabIndex = 0;
            this.tabPageResult.Text = "查询结果(&R)";
            this.tabPageResult.UseVisualStyleBackColor = true;
            // 
            // ListViewData
            // 
            this.ListViewData.ClassId = ((long)(0));
            this.ListViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewData.FullRowSelect = true;
            this.ListViewData.GridLines = true;
            this.ListViewData.HideSelection = false;
            this.ListViewData.HoverTime = 400;
            this.ListViewData.Location = new System.Drawing.Point(3, 38);
            this.ListViewData.MultiSelect = false;
            this.ListViewData.Name = "ListViewData";
            this.ListViewData.ObjectId = ((long)(0));
            this.ListViewData.Size = new System.Drawing.Size(551, 174);
            this.ListViewData.TabIndex = 1;
            this.ListViewData.ToolTipText = null;
            this.ListViewData.UseCompatibleStateImageBehavior = false;
            this.ListViewData.View = System.Windows.Forms.View.Details;
            this.ListViewData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListViewData_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonPrint);
            this.panel1.Controls.Add(this.buttonFind);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 35);
            this.panel1.TabIndex = 8;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonPrint.Location = new System.Drawing.Point(474, 5);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(60, 23);
            this.buttonPrint.TabIndex = 3;
            this.buttonPrint.Text = "打印(&P)";
            this.buttonPrint.UseVisualStyleBackColor = true;
            // 
            // buttonFind
            // 
            this.buttonFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonFind.Location = new System.Drawing.Point(151, 5);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(60, 23);
            this.buttonFind.TabIndex = 2;
            this.buttonFind.Text = "定位(&F)";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox1.Location = new System.Drawing.Point(45, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "定位";
            // 
            // pageTool
            // 
            this.pageTool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageTool.Location = new System.Drawing.Point(3, 212);
            this.pageTool.Name = "pageTool";
            this.pageTool.PageHandle = null;
            this.pageTool.Size = new System.Drawing.Size(551, 35);
            this.pageTool.TabIndex = 2;
            // 
            // tabPageSum
            // 
            this.tabPageSum.Controls.Add(this.ListViewSum);
            this.tabPageSum.Controls.Add(this.panel2);
            this.tabPageSum.Location = new System.Drawing.Point(4, 21);
            this.tabPageSum.Name = "tabPageSum";
            this.tabPageSum.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSum.Size = new System.Drawing.Size(557, 250);
            this.tabPageSum.TabIndex = 1;
            this.tabPageSum.Text = "统计信息(&S)";
            this.tabPageSum.UseVisualStyleBackColor = true;
            // 
            // ListViewSum
            // 
            this.ListViewSum.ClassId = ((long)(0));
            this.ListViewSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewSum.FullRowSelect = true;
            this.ListViewSum.GridLines = true;
            this.ListViewSum.HideSelection = false;
            this.ListViewSum.HoverTime = 400;
            this.ListViewSum.Location = new System.Drawing.Point(3, 37);
            this.ListViewSum.MultiSelect = false;
            this.ListViewSum.Name = "ListViewSum";
            this.ListViewSum.ObjectId = ((long)(0));
            this.ListViewSum.Size = new System.Drawing.Size(551, 210);
            this.ListViewSum.TabIndex = 0;
            this.ListViewSum.ToolTipText = null;
            this.ListViewSum.UseCompatibleStateImageBehavior = false;
            this.ListViewSum.View = System.Windows.Forms.View.Details;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonSum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(551, 34);
            this.panel2.TabIndex = 1;
            // 
            // buttonSum
            // 
            this.buttonSum.Location = new System.Drawing.Point(17, 5);
            this.buttonSum.Name = "buttonSum";
            this.buttonSum.Size = new System.Drawing.Size(75, 23);
            this.buttonSum.TabIndex = 0;
            this.buttonSum.Text = "统计(&S)";
            this.buttonSum.UseVisualStyleBackColor = true;
            this.buttonSum.Click += new System.EventHandler(this.buttonSum_Click);
            // 
            // PageDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabControlClient);
            this.Name = "PageDataView";
            this.Size = new System.Drawing.Size(565, 275);
            this.tabControlClient.ResumeLayout(false);
            this.tabPageResult.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageSum.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlClient;
        private System.Windows.Forms.TabPage tabPageResult;
        private System.Windows.Forms.TabPage tabPageSum;
        private IDListView ListViewData;
        private IDListView ListViewSum;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private PageTool pageTool;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonSum;
    }
}
