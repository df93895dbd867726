// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from the
// program's calls alone: the arguments of the list's FormatCell, CellRightClick and BeforeSorting
// events.
using System;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Raised for each cell as its row is filled, when the list's UseCellFormatEvents is set.</summary>
    public class FormatCellEventArgs : EventArgs
    {
        internal FormatCellEventArgs(int columnIndex, object model, ListViewItem.ListViewSubItem subItem)
        {
            ColumnIndex = columnIndex;
            Model = model;
            SubItem = subItem;
        }

        /// <summary>The cell's column as an index into the list's Columns (OLVColumn.Index).</summary>
        public int ColumnIndex { get; private set; }
        public object Model { get; private set; }

        /// <summary>The cell; its ForeColor is the colour its text is drawn in.</summary>
        public ListViewItem.ListViewSubItem SubItem { get; private set; }
    }

    /// <summary>Raised on a right click in the rows; Model is null away from a row.</summary>
    public class CellRightClickEventArgs : EventArgs
    {
        internal CellRightClickEventArgs(object model)
        {
            Model = model;
        }

        public object Model { get; private set; }

        /// <summary>The menu the list shows at the mouse, unless Handled is set.</summary>
        public ContextMenuStrip MenuStrip { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// Raised before the list sorts its rows. Canceled: no sort at all. Handled: the handler has
    /// put the rows in order itself, the list does not sort them.
    /// </summary>
    public class BeforeSortingEventArgs : EventArgs
    {
        internal BeforeSortingEventArgs(OLVColumn columnToSort, SortOrder sortOrder)
        {
            ColumnToSort = columnToSort;
            SortOrder = sortOrder;
        }

        public OLVColumn ColumnToSort { get; private set; }
        public SortOrder SortOrder { get; private set; }
        public bool Canceled { get; set; }
        public bool Handled { get; set; }
    }
}
