// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), written from the
// program's calls alone: the column type OLVColumn with its aspect, text and image delegates, the
// list item OLVListItem that carries its row object, and the cell renderer FlagRenderer that draws
// one image for every bit of a 64-bit mask that a key stands for.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Gives the value a column shows for a row object.</summary>
    public delegate object AspectGetterDelegate(object rowObject);

    /// <summary>Writes an edited value back to a row object (the lists here are never edited).</summary>
    public delegate void AspectPutterDelegate(object rowObject, object newValue);

    /// <summary>Turns a column's value into the text of its cell.</summary>
    public delegate string AspectToStringConverterDelegate(object value);

    /// <summary>Gives a cell's image: an Image, an index or a key into the list's SmallImageList.</summary>
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>
    /// A column of an ObjectListView. Its value for a row comes from AspectGetter or else from the
    /// public property of the row object named by AspectName; its text from AspectToStringConverter,
    /// else AspectToStringFormat (String.Format), else ToString().
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        private Type cachedType;
        private PropertyInfo cachedProperty;
        private string aspectName;

        public OLVColumn()
        {
            Hideable = true;
            IsVisible = true;
            IsEditable = true;
        }

        public string AspectName
        {
            get { return aspectName; }
            set { aspectName = value; cachedType = null; }
        }

        public string AspectToStringFormat { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public string ImageAspectName { get; set; }

        /// <summary>Draws the cell instead of its text and image when set.</summary>
        public BaseRenderer Renderer { get; set; }

        /// <summary>With the list's UseSubItemCheckBoxes, a bool value is shown as a check box.</summary>
        public bool CheckBoxes { get; set; }

        /// <summary>False keeps the column out of the column chooser's reach.</summary>
        public bool Hideable { get; set; }

        /// <summary>False while the column is in AllColumns only, not shown in Columns.</summary>
        public bool IsVisible { get; set; }

        public bool IsEditable { get; set; }
        public HorizontalAlignment HeaderTextAlign { get; set; }
        public string ToolTipText { get; set; }
        public bool AutoCompleteEditor { get; set; }
        public AutoCompleteMode AutoCompleteEditorMode { get; set; }

        /// <summary>The column's value for the row object; null without a getter or a matching property.</summary>
        internal object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            if (rowObject == null || string.IsNullOrEmpty(aspectName))
                return null;
            Type type = rowObject.GetType();
            if (type != cachedType)
            {
                cachedProperty = type.GetProperty(aspectName);
                cachedType = type;
            }
            return cachedProperty == null ? null : cachedProperty.GetValue(rowObject, null);
        }

        /// <summary>The text of the column's cell for the row object.</summary>
        internal string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            if (AspectToStringConverter != null)
                return AspectToStringConverter(value) ?? "";
            if (value == null)
                return "";
            if (!string.IsNullOrEmpty(AspectToStringFormat))
                return string.Format(AspectToStringFormat, value);
            return value.ToString();
        }
    }

    /// <summary>A row of an ObjectListView; RowObject is the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
            UseItemStyleForSubItems = false;
        }

        public object RowObject { get; private set; }
    }

    /// <summary>Draws the content of a cell in place of its text.</summary>
    public abstract class BaseRenderer
    {
        internal abstract void Render(Graphics g, Rectangle bounds, ObjectListView listView, object value);
    }

    /// <summary>
    /// Draws, side by side, the image of every key whose bits are all set in the cell's value
    /// (a 64-bit mask); keys are drawn in the order they were added.
    /// </summary>
    public class FlagRenderer : BaseRenderer
    {
        private readonly List<KeyValuePair<ulong, object>> images = new List<KeyValuePair<ulong, object>>();

        /// <summary>key: the bits (any integer type); imageSelector: an Image, or an index or key into SmallImageList.</summary>
        public void Add(object key, object imageSelector)
        {
            images.Add(new KeyValuePair<ulong, object>(Convert.ToUInt64(key), imageSelector));
        }

        internal override void Render(Graphics g, Rectangle bounds, ObjectListView listView, object value)
        {
            ulong flags = value == null ? 0 : Convert.ToUInt64(value);
            int x = bounds.X + 1;
            foreach (KeyValuePair<ulong, object> pair in images)
            {
                if (x >= bounds.Right)
                    break;
                if (pair.Key != 0 && (flags & pair.Key) == pair.Key)
                    x += listView.DrawImage(g, pair.Value, x, bounds);
            }
        }
    }
}
