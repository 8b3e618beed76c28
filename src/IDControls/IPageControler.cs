using System;
using System.Windows.Forms;

namespace IDControls
{
    /// <summary>
    /// Pages through a query result; the hosting program implements it and hands it to the paged
    /// views through PageHandle.
    /// </summary>
    public interface IPageControler
    {
        /// <summary>
        /// The list that each loaded page is filled into.
        /// </summary>
        void AttatchList(IDListView list);
        void GoToPage(object sender, EventArgs e);
        void FirstPage(object sender, EventArgs e);
        void PrePage(object sender, EventArgs e);
        void NextPage(object sender, EventArgs e);
        void LastPage(object sender, EventArgs e);
        void refurbish(object sender, EventArgs e);
        /// <summary>
        /// The box in which the page to go to is typed.
        /// </summary>
        ToolStripTextBox PageNumEdit { get; set; }
        Order Order { get; }
    }

    public enum SequenceType
    {
        ASC,
        DESC
    }

    /// <summary>
    /// The field and direction that the pages are sorted by.
    /// </summary>
    public class Order
    {
        public string orderName;
        public string orderText;
        public SequenceType sequenceType;

        /// <summary>
        /// Appended to the sorted column's header text.
        /// </summary>
        public string orderSymbol
        {
            get { return sequenceType == SequenceType.ASC ? "▲" : "▼"; }
        }
    }
}
