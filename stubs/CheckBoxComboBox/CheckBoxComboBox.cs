// Stand-in for PresentationControls.CheckBoxComboBox, written for this project from its callers
// (RennoRex/src/FiltersPanel*.cs) alone: a combo box whose drop-down is a list of check boxes,
// one per element of its DataSource. Its text shows the checked names (the elements' DisplayMember,
// "NameConcatenated"); each check box shows DisplayMemberSingleItem ("Name") of its element.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>Settings given to every check box of a CheckBoxComboBox.</summary>
    public class CheckBoxProperties
    {
        private Color foreColor = SystemColors.ControlText;

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }
    }

    /// <summary>One check box of the drop-down list; ComboBoxItem is its DataSource element.</summary>
    public class CheckBoxComboBoxItem : CheckBox
    {
        private readonly object comboBoxItem;

        internal CheckBoxComboBoxItem(object comboBoxItem)
        {
            this.comboBoxItem = comboBoxItem;
        }

        public object ComboBoxItem
        {
            get { return comboBoxItem; }
        }
    }

    public class CheckBoxComboBox : ComboBox
    {
        private readonly List<CheckBoxComboBoxItem> checkBoxItems = new List<CheckBoxComboBoxItem>();
        private CheckBoxProperties checkBoxProperties = new CheckBoxProperties();
        private string displayMemberSingleItem = "";
        private const int ItemHeight = 20;
        private const int MaxVisibleItems = 12;
        private readonly Panel listPanel = new Panel();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();

        public CheckBoxComboBox()
        {
            listPanel.AutoScroll = true;
            listPanel.BackColor = SystemColors.Window;
            ToolStripControlHost host = new ToolStripControlHost(listPanel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            popup.Padding = Padding.Empty;
            popup.Items.Add(host);
            popup.Closed += delegate { ShowCheckedNames(); };
            DropDownHeight = 1;
            IntegralHeight = false;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<CheckBoxComboBoxItem> CheckBoxItems
        {
            get { return checkBoxItems; }
        }

        public CheckBoxProperties CheckBoxProperties
        {
            get { return checkBoxProperties; }
            set
            {
                checkBoxProperties = value ?? new CheckBoxProperties();
                foreach (CheckBoxComboBoxItem item in checkBoxItems)
                    item.ForeColor = checkBoxProperties.ForeColor;
            }
        }

        /// <summary>Property of each DataSource element shown beside its check box.</summary>
        public string DisplayMemberSingleItem
        {
            get { return displayMemberSingleItem; }
            set
            {
                displayMemberSingleItem = value ?? "";
                foreach (CheckBoxComboBoxItem item in checkBoxItems)
                    item.Text = SingleItemText(item.ComboBoxItem);
            }
        }

        // The check boxes are rebuilt at once when the data source changes, so callers can read and
        // set CheckBoxItems right after assigning DataSource.
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            foreach (CheckBoxComboBoxItem item in checkBoxItems)
                item.Dispose();
            checkBoxItems.Clear();
            listPanel.Controls.Clear();

            IList list = DataSource as IList;
            if (list == null && DataSource is IListSource)
                list = ((IListSource)DataSource).GetList();
            if (list == null) return;

            int y = 0;
            foreach (object element in list)
            {
                CheckBoxComboBoxItem item = new CheckBoxComboBoxItem(element);
                item.Text = SingleItemText(element);
                item.Checked = element is ISelectable && ((ISelectable)element).Selected;
                item.ForeColor = checkBoxProperties.ForeColor;
                item.AutoSize = false;
                item.Location = new Point(2, y);
                item.Height = ItemHeight;
                item.CheckedChanged += CheckBoxItem_CheckedChanged;
                checkBoxItems.Add(item);
                listPanel.Controls.Add(item);
                y += item.Height;
            }
        }

        private void CheckBoxItem_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxComboBoxItem item = (CheckBoxComboBoxItem)sender;
            if (item.ComboBoxItem is ISelectable)
                ((ISelectable)item.ComboBoxItem).Selected = item.Checked;
            ShowCheckedNames();
        }

        private string SingleItemText(object element)
        {
            if (element == null) return "";
            if (displayMemberSingleItem.Length == 0) return GetItemText(element);
            PropertyDescriptor property = TypeDescriptor.GetProperties(element).Find(displayMemberSingleItem, true);
            object value = property != null ? property.GetValue(element) : element;
            return Convert.ToString(value);
        }

        private void ShowCheckedNames()
        {
            if (checkBoxItems.Count == 0) return;
            string text = GetItemText(checkBoxItems[0].ComboBoxItem);
            if (Text != text) Text = text;
        }

        // The combo box's own list is replaced by the check-box list.
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            BeginInvoke(new MethodInvoker(ShowCheckList));
        }

        private void ShowCheckList()
        {
            DroppedDown = false;
            if (checkBoxItems.Count == 0) return;
            listPanel.Font = Font;
            bool scrolls = checkBoxItems.Count > MaxVisibleItems;
            int width = Width;
            foreach (CheckBoxComboBoxItem item in checkBoxItems)
                width = Math.Max(width, TextRenderer.MeasureText(item.Text, Font).Width + 28 +
                                        (scrolls ? SystemInformation.VerticalScrollBarWidth : 0));
            int itemWidth = width - 4 - (scrolls ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (CheckBoxComboBoxItem item in checkBoxItems)
                item.Width = itemWidth;
            listPanel.Size = new Size(width, Math.Min(checkBoxItems.Count, MaxVisibleItems) * ItemHeight + 2);
            popup.Items[0].Size = listPanel.Size;
            popup.Show(this, 0, Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) popup.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Lets the combo box mirror a check into its element's Selected.</summary>
    internal interface ISelectable
    {
        bool Selected { get; set; }
    }
}
