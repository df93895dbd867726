// Stand-in for PresentationControls.ListSelectionWrapper / ObjectSelectionWrapper, written for this
// project from its callers (RennoRex/src/FiltersPanel.cs) alone: wraps each element of a list for
// a CheckBoxComboBox. The combo box binds to the wrappers by name: Name (DisplayMemberSingleItem),
// NameConcatenated (DisplayMember) and Selected (ValueMember).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace PresentationControls
{
    public class ListSelectionWrapper<T> : List<ObjectSelectionWrapper<T>>
    {
        /// <param name="source">the elements, in order</param>
        /// <param name="nameProperty">the elements' property giving their display name</param>
        public ListSelectionWrapper(IEnumerable source, string nameProperty)
        {
            foreach (T element in source)
                Add(new ObjectSelectionWrapper<T>(element, nameProperty, this));
        }

        internal string SelectedNames()
        {
            StringBuilder names = new StringBuilder();
            foreach (ObjectSelectionWrapper<T> wrapper in this)
            {
                if (!wrapper.Selected) continue;
                if (names.Length > 0) names.Append(", ");
                names.Append(wrapper.Name);
            }
            return names.ToString();
        }
    }

    public class ObjectSelectionWrapper<T> : ISelectable
    {
        private readonly T item;
        private readonly string nameProperty;
        private readonly ListSelectionWrapper<T> container;
        private bool selected;

        internal ObjectSelectionWrapper(T item, string nameProperty, ListSelectionWrapper<T> container)
        {
            this.item = item;
            this.nameProperty = nameProperty;
            this.container = container;
        }

        public T Item
        {
            get { return item; }
        }

        /// <summary>The element's name property, or the element's text when it has none.</summary>
        public string Name
        {
            get
            {
                if (item == null) return "";
                PropertyDescriptor property = string.IsNullOrEmpty(nameProperty) ? null
                    : TypeDescriptor.GetProperties(item).Find(nameProperty, true);
                return Convert.ToString(property != null ? property.GetValue(item) : item);
            }
        }

        /// <summary>The names of all selected elements of the list, comma separated.</summary>
        public string NameConcatenated
        {
            get { return container.SelectedNames(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
    }
}
