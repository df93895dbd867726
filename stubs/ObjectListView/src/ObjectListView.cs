// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from the
// program's calls alone: a WinForms ListView in Details view that shows a collection of objects,
// one row per object and one cell per OLVColumn, sorts by a clicked column, lets the user choose
// the columns from the header's right-click, saves and restores its column layout as bytes, and
// draws its cells itself (text with per-cell colours, images, check boxes, renderers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>What a right click on the column header offers.</summary>
        public enum ColumnSelectBehaviour
        {
            /// <summary>A modal dialog with a check box per column.</summary>
            ModelDialog,
            /// <summary>A menu with a "Columns" submenu of checkable columns.</summary>
            Submenu
        }

        private const int WM_CONTEXTMENU = 0x007B;
        private const string StateMark = "ObjectListView column state 1";

        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        private readonly Label emptyLabel = new Label();
        private readonly ContextMenuStrip headerMenu = new ContextMenuStrip();
        private IEnumerable objects;
        private OLVColumn sortColumn;
        private SortOrder sortOrder = SortOrder.None;
        private bool building;
        private bool ignoreColumnClick;
        private string emptyListMsg;

        public ObjectListView()
        {
            OwnerDraw = true;
            View = View.Details;
            emptyLabel.AutoSize = true;
            emptyLabel.ForeColor = SystemColors.GrayText;
            emptyLabel.Visible = false;
            Controls.Add(emptyLabel);
        }

        public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<FormatCellEventArgs> FormatCell;

        #region Properties

        /// <summary>Every column the list can show; Columns holds those shown.</summary>
        public List<OLVColumn> AllColumns
        {
            get { return allColumns; }
        }

        /// <summary>The collection given to SetObjects, the very instance.</summary>
        public IEnumerable Objects
        {
            get { return objects; }
        }

        /// <summary>The row objects of the selected rows.</summary>
        public IList SelectedObjects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem item in SelectedItems)
                {
                    OLVListItem olvItem = item as OLVListItem;
                    if (olvItem != null)
                        list.Add(olvItem.RowObject);
                }
                return list;
            }
        }

        /// <summary>The row object of the one selected row; null when none or several are selected.</summary>
        public object SelectedObject
        {
            get
            {
                IList selected = SelectedObjects;
                return selected.Count == 1 ? selected[0] : null;
            }
        }

        /// <summary>Shown over the rows while the list is empty.</summary>
        public string EmptyListMsg
        {
            get { return emptyListMsg; }
            set
            {
                emptyListMsg = value;
                UpdateEmptyMessage();
            }
        }

        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool TintSortColumn { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; }
        /// <summary>
        /// HasCollapsibleGroups, HeaderWordWrap and ShowCommandMenuOnRightClick are only stored in
        /// this stub. It never groups rows, never wraps header text and never adds sort or group
        /// commands to the header menu. In ObjectListView these properties turn those features on.
        /// </summary>
        public bool HasCollapsibleGroups { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }

        #endregion

        #region Objects and rows

        /// <summary>Shows one row per object of the collection (null: no rows).</summary>
        public void SetObjects(IEnumerable collection)
        {
            objects = collection;
            BuildList(true);
        }

        /// <summary>
        /// Rebuilds the rows from the collection, in its order or in the current sort order (which
        /// raises BeforeSorting). shouldPreserveState keeps the selection and the scroll position.
        /// </summary>
        public void BuildList(bool shouldPreserveState)
        {
            if (objects != null && sortColumn != null && sortOrder != SortOrder.None && Columns.Contains(sortColumn))
            {
                BeforeSortingEventArgs args = new BeforeSortingEventArgs(sortColumn, sortOrder);
                OnBeforeSorting(args);
                if (!args.Canceled)
                {
                    if (!args.Handled)
                        Fill(Sorted(sortColumn, sortOrder), shouldPreserveState);
                    return;
                }
            }
            Fill(Rows(), shouldPreserveState);
        }

        /// <summary>Refills the row of the object (text, colours) and redraws it.</summary>
        public void RefreshObject(object modelObject)
        {
            foreach (ListViewItem item in Items)
            {
                OLVListItem olvItem = item as OLVListItem;
                if (olvItem != null && ReferenceEquals(olvItem.RowObject, modelObject))
                {
                    FillItem(olvItem);
                    Invalidate(olvItem.Bounds);
                }
            }
        }

        /// <summary>The row at the point (null when none) and the column of the cell under it.</summary>
        public OLVListItem GetItemAt(int x, int y, out OLVColumn selectedColumn)
        {
            selectedColumn = null;
            OLVListItem item = GetItemAt(x, y) as OLVListItem;
            if (item == null)
                return null;
            for (int i = 1; i < Columns.Count && i < item.SubItems.Count; i++)
            {
                if (item.SubItems[i].Bounds.Contains(x, y))
                {
                    selectedColumn = Columns[i] as OLVColumn;
                    return item;
                }
            }
            if (Columns.Count > 0)
                selectedColumn = Columns[0] as OLVColumn;
            return item;
        }

        private List<object> Rows()
        {
            List<object> rows = new List<object>();
            if (objects != null)
            {
                foreach (object row in objects)
                    rows.Add(row);
            }
            return rows;
        }

        private List<object> Sorted(OLVColumn column, SortOrder order)
        {
            ValueComparer comparer = new ValueComparer();
            if (order == SortOrder.Descending)
                return Rows().OrderByDescending(row => column.GetValue(row), comparer).ToList();
            return Rows().OrderBy(row => column.GetValue(row), comparer).ToList();
        }

        private void Fill(List<object> rows, bool preserveState)
        {
            IList before = SelectedObjects;
            int top = (preserveState && TopItem != null) ? TopItem.Index : 0;
            building = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                OLVListItem[] items = new OLVListItem[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    items[i] = new OLVListItem(rows[i]);
                    FillItem(items[i]);
                }
                Items.AddRange(items);
                if (preserveState)
                {
                    foreach (OLVListItem item in items)
                    {
                        if (ContainsObject(before, item.RowObject))
                            item.Selected = true;
                    }
                }
                EndUpdate();
                if (top > 0 && top < Items.Count)
                    TopItem = Items[top];
            }
            finally
            {
                building = false;
            }
            UpdateEmptyMessage();

            IList after = SelectedObjects;
            bool same = before.Count == after.Count;
            foreach (object row in after)
                same = same && ContainsObject(before, row);
            if (!same)
                OnSelectedIndexChanged(EventArgs.Empty);
        }

        private static bool ContainsObject(IList list, object row)
        {
            foreach (object o in list)
            {
                if (ReferenceEquals(o, row))
                    return true;
            }
            return false;
        }

        /// <summary>Sets the text of every cell of the row, then lets FormatCell colour them.</summary>
        private void FillItem(OLVListItem item)
        {
            object row = item.RowObject;
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = (column == null || (UseSubItemCheckBoxes && column.CheckBoxes)) ? "" : column.GetStringValue(row);
                if (i < item.SubItems.Count)
                    item.SubItems[i].Text = text;
                else
                    item.SubItems.Add(text);
                item.SubItems[i].ForeColor = ForeColor;
            }
            if (UseCellFormatEvents)
            {
                for (int i = 0; i < Columns.Count; i++)
                    OnFormatCell(new FormatCellEventArgs(i, row, item.SubItems[i]));
            }
        }

        private void OnFormatCell(FormatCellEventArgs e)
        {
            if (FormatCell != null)
                FormatCell(this, e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Rebuilding the rows clears and restores the selection; Fill raises the event once
            // afterwards if the selected objects changed.
            if (!building)
                base.OnSelectedIndexChanged(e);
        }

        private void UpdateEmptyMessage()
        {
            emptyLabel.Text = emptyListMsg;
            emptyLabel.BackColor = BackColor;
            emptyLabel.Location = new Point(4, Font.Height + 12);
            emptyLabel.Visible = Items.Count == 0 && !string.IsNullOrEmpty(emptyListMsg);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            emptyLabel.BackColor = BackColor;
        }

        /// <summary>Orders values of one type by IComparable, anything else by its text; null first.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public int Compare(object a, object b)
            {
                if (a == null || b == null)
                    return a == null ? (b == null ? 0 : -1) : 1;
                if (a.GetType() == b.GetType() && a is IComparable)
                    return ((IComparable)a).CompareTo(b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }

        #endregion

        #region Sorting and mouse

        private void OnBeforeSorting(BeforeSortingEventArgs e)
        {
            if (BeforeSorting != null)
                BeforeSorting(this, e);
        }

        /// <summary>A click on a header sorts by its column, ascending first, then the other way.</summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = Columns[e.Column] as OLVColumn;
            if (ignoreColumnClick || column == null)
                return;
            SortOrder order = (column == sortColumn && sortOrder == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            BeforeSortingEventArgs args = new BeforeSortingEventArgs(column, order);
            OnBeforeSorting(args);
            if (args.Canceled)
                return;
            sortColumn = column;
            sortOrder = order;
            if (args.Handled)
                Invalidate();
            else
                Fill(Sorted(column, order), true);
        }

        /// <summary>A right click in the rows raises CellRightClick and shows the menu it sets.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;
            OLVColumn column;
            OLVListItem item = GetItemAt(e.X, e.Y, out column);
            CellRightClickEventArgs args = new CellRightClickEventArgs(item == null ? null : item.RowObject);
            if (CellRightClick != null)
                CellRightClick(this, args);
            if (!args.Handled && args.MenuStrip != null)
                args.MenuStrip.Show(this, e.Location);
        }

        /// <summary>
        /// A right click on the header comes as WM_CONTEXTMENU from the header (on Mono it is also
        /// followed by a column click, which must not sort). The chooser opens once the click is over.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_CONTEXTMENU && m.LParam.ToInt64() != -1)
            {
                long lParam = m.LParam.ToInt64();
                Point screen = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
                if (PointToClient(screen).Y < HeaderBottom())
                {
                    ignoreColumnClick = true;
                    BeginInvoke((MethodInvoker)delegate
                    {
                        ignoreColumnClick = false;
                        ChooseColumns(screen);
                    });
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private int HeaderBottom()
        {
            ListViewItem top = Items.Count > 0 ? TopItem : null;
            return top != null ? top.Bounds.Top : Font.Height + 8;
        }

        #endregion

        #region Columns: chooser and saved layout

        private void ChooseColumns(Point screen)
        {
            if (SelectColumnsOnRightClickBehaviour == ColumnSelectBehaviour.Submenu)
            {
                headerMenu.Items.Clear();
                ToolStripMenuItem columnsItem = new ToolStripMenuItem("Columns");
                foreach (OLVColumn column in allColumns)
                {
                    OLVColumn target = column;
                    ToolStripMenuItem item = new ToolStripMenuItem(ColumnTitle(column));
                    item.Checked = column.IsVisible;
                    item.Enabled = column.Hideable;
                    item.Click += delegate
                    {
                        target.IsVisible = !target.IsVisible;
                        RebuildColumns();
                    };
                    columnsItem.DropDownItems.Add(item);
                }
                headerMenu.Items.Add(columnsItem);
                headerMenu.Show(screen);
                return;
            }

            using (Form form = new Form())
            {
                form.Text = "Select Columns";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(260, 380);

                CheckedListBox box = new CheckedListBox();
                box.Dock = DockStyle.Fill;
                box.CheckOnClick = true;
                box.IntegralHeight = false;
                foreach (OLVColumn column in allColumns)
                    box.Items.Add(ColumnTitle(column), column.IsVisible);
                box.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
                {
                    if (!allColumns[e.Index].Hideable)
                        e.NewValue = e.CurrentValue;
                };

                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.Height = 36;
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);

                form.Controls.Add(box);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                for (int i = 0; i < allColumns.Count; i++)
                    allColumns[i].IsVisible = box.GetItemChecked(i) || !allColumns[i].Hideable;
                RebuildColumns();
            }
        }

        private static string ColumnTitle(OLVColumn column)
        {
            return string.IsNullOrEmpty(column.Text) ? (column.ToolTipText ?? "") : column.Text;
        }

        /// <summary>Shows the visible columns: those shown stay in their order, newly shown ones go last.</summary>
        private void RebuildColumns()
        {
            List<OLVColumn> shown = new List<OLVColumn>();
            foreach (ColumnHeader header in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                OLVColumn column = header as OLVColumn;
                if (column != null && column.IsVisible)
                    shown.Add(column);
            }
            foreach (OLVColumn column in allColumns)
            {
                if (column.IsVisible && !shown.Contains(column))
                    shown.Add(column);
            }
            SetColumns(shown);
        }

        private void SetColumns(List<OLVColumn> shown)
        {
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(shown.ToArray());
            EndUpdate();
            BuildList(true);
        }

        /// <summary>The column layout: for each of AllColumns shown or not, width, place; and the sort.</summary>
        public byte[] SaveState()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(StateMark);
                writer.Write(allColumns.Count);
                foreach (OLVColumn column in allColumns)
                {
                    bool shown = Columns.Contains(column);
                    writer.Write(shown);
                    writer.Write(column.Width);
                    writer.Write(shown ? column.DisplayIndex : -1);
                }
                writer.Write(allColumns.IndexOf(sortColumn));
                writer.Write((int)sortOrder);
                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>Applies a layout from SaveState; false, and nothing changed, for bytes it can't read.</summary>
        public bool RestoreState(byte[] state)
        {
            int count = allColumns.Count;
            bool[] shown = new bool[count];
            int[] widths = new int[count];
            int[] places = new int[count];
            int sortIndex;
            int order;
            if (state == null)
                return false;
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(state)))
                {
                    if (reader.ReadString() != StateMark || reader.ReadInt32() != count)
                        return false;
                    for (int i = 0; i < count; i++)
                    {
                        shown[i] = reader.ReadBoolean();
                        widths[i] = reader.ReadInt32();
                        places[i] = reader.ReadInt32();
                    }
                    sortIndex = reader.ReadInt32();
                    order = reader.ReadInt32();
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            if (sortIndex < -1 || sortIndex >= count || !Enum.IsDefined(typeof(SortOrder), order))
                return false;

            for (int i = 0; i < count; i++)
            {
                allColumns[i].IsVisible = shown[i] || !allColumns[i].Hideable;
                if (widths[i] >= 0)
                    allColumns[i].Width = widths[i];
            }
            List<OLVColumn> visible = Enumerable.Range(0, count)
                .Where(i => allColumns[i].IsVisible)
                .OrderBy(i => places[i] < 0 ? int.MaxValue : places[i]).ThenBy(i => i)
                .Select(i => allColumns[i]).ToList();
            sortColumn = sortIndex < 0 ? null : allColumns[sortIndex];
            sortOrder = (SortOrder)order;
            SetColumns(visible);
            return true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            UpdateEmptyMessage();
        }

        #endregion

        #region Drawing

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Left to DrawSubItem, cell by cell.
            e.DrawDefault = false;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            OLVListItem item = e.Item as OLVListItem;
            OLVColumn column = e.Header as OLVColumn;
            if (item == null || column == null || e.SubItem == null)
            {
                e.DrawDefault = true;
                return;
            }

            Rectangle bounds = e.Bounds;
            if (e.ColumnIndex == 0 && bounds.Width > column.Width)
            {
                // The first cell's bounds can span the whole row.
                int x = bounds.X;
                foreach (ColumnHeader header in Columns)
                {
                    if (header.DisplayIndex < column.DisplayIndex)
                        x += header.Width;
                }
                bounds = new Rectangle(x, bounds.Y, column.Width, bounds.Height);
            }

            Color back = BackColor;
            if (UseAlternatingBackColors && !AlternateRowBackColor.IsEmpty && e.ItemIndex % 2 == 1)
                back = AlternateRowBackColor;
            if (TintSortColumn && column == sortColumn)
                back = Color.FromArgb(back.R * 15 / 16, back.G * 15 / 16, back.B);
            Color fore = e.SubItem.ForeColor;
            if (item.Selected)
            {
                back = SystemColors.Highlight;
                fore = SystemColors.HighlightText;
            }
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, bounds);
            DrawCell(e.Graphics, bounds, item, column, Font, fore);
        }

        /// <summary>Draws a cell's content (renderer, or check box, or image and text) into bounds.</summary>
        internal void DrawCell(Graphics g, Rectangle bounds, OLVListItem item, OLVColumn column, Font font, Color fore)
        {
            object row = item.RowObject;
            GraphicsState state = g.Save();
            try
            {
                g.SetClip(bounds, CombineMode.Intersect);
                if (column.Renderer != null)
                {
                    column.Renderer.Render(g, bounds, this, column.GetValue(row));
                    return;
                }
                // In this stub a cell's check box is only drawn, and clicking it changes nothing.
                // ObjectListView toggles the box on a click and writes the new value back through
                // the column.
                if (UseSubItemCheckBoxes && column.CheckBoxes)
                {
                    object value = column.GetValue(row);
                    int size = Math.Max(4, Math.Min(13, bounds.Height - 2));
                    Rectangle box = new Rectangle(AlignX(bounds, size, column.TextAlign), bounds.Y + (bounds.Height - size) / 2, size, size);
                    ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal));
                    return;
                }

                int index = column.Index;
                string text = (index >= 0 && index < item.SubItems.Count) ? item.SubItems[index].Text : "";
                Rectangle textBounds = bounds;
                if (column.ImageGetter != null && (index == 0 || ShowImagesOnSubItems))
                {
                    object selector = column.ImageGetter(row);
                    int x = text.Length == 0 ? AlignX(bounds, ImageWidth(selector), column.TextAlign) : bounds.X + 2;
                    int width = DrawImage(g, selector, x, bounds);
                    if (width > 0)
                        textBounds = Rectangle.FromLTRB(x + width, bounds.Top, bounds.Right, bounds.Bottom);
                }
                if (text.Length > 0)
                {
                    textBounds.Inflate(-2, 0);
                    using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
                    using (SolidBrush brush = new SolidBrush(fore))
                    {
                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = column.TextAlign == HorizontalAlignment.Center ? StringAlignment.Center
                            : column.TextAlign == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                        format.Trimming = StringTrimming.EllipsisCharacter;
                        g.DrawString(text, font, brush, textBounds, format);
                    }
                }
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>Draws an Image, or an index or key into SmallImageList; returns the width drawn (0: none).</summary>
        internal int DrawImage(Graphics g, object selector, int x, Rectangle bounds)
        {
            Image image = selector as Image;
            if (image != null)
            {
                g.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                return image.Width;
            }
            int index = ImageIndex(selector);
            if (index < 0)
                return 0;
            SmallImageList.Draw(g, x, bounds.Y + (bounds.Height - SmallImageList.ImageSize.Height) / 2, index);
            return SmallImageList.ImageSize.Width;
        }

        private int ImageIndex(object selector)
        {
            ImageList list = SmallImageList;
            if (list == null)
                return -1;
            int index = -1;
            if (selector is int)
                index = (int)selector;
            else if (selector is string && ((string)selector).Length > 0)
                index = list.Images.IndexOfKey((string)selector);
            return index < list.Images.Count ? index : -1;
        }

        private int ImageWidth(object selector)
        {
            Image image = selector as Image;
            if (image != null)
                return image.Width;
            return ImageIndex(selector) < 0 ? 0 : SmallImageList.ImageSize.Width;
        }

        private static int AlignX(Rectangle bounds, int width, HorizontalAlignment align)
        {
            if (align == HorizontalAlignment.Center)
                return bounds.X + (bounds.Width - width) / 2;
            if (align == HorizontalAlignment.Right)
                return bounds.Right - width - 2;
            return bounds.X + 2;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                headerMenu.Dispose();
            base.Dispose(disposing);
        }
    }
}
