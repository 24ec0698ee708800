// Stand-in for the DevExpress WinForms image list box (DevExpress.XtraEditors.ImageListBoxControl),
// written from the program's calls: a ListBoxControl whose items are a value with a picture of its
// ImageList, drawn before the value's text; SelectedValue is the selected item's value.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ImageListBoxControl : ListBoxControl
    {
        public ImageListBoxControl()
        {
            Items = new ImageListBoxItemCollection(base.Items);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList { get; set; }

        public new ImageListBoxItemCollection Items { get; private set; }

        /// <summary>
        /// Read-only in this stub, unlike DevExpress, where setting SelectedValue selects the item
        /// holding that value.
        /// </summary>
        public new object SelectedValue
        {
            get { return SelectedItem is ImageListBoxItem item ? item.Value : null; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            ImageListBoxItem item = (ImageListBoxItem)base.Items[e.Index];
            int x = e.Bounds.X;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
                x += e.Bounds.Height + 2;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), Font, new Point(x, e.Bounds.Y), e.ForeColor);
        }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }

        public object Value { get; private set; }
        public int ImageIndex { get; private set; }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }

    /// <summary>
    /// Only Count, Add and Clear are offered here, while DevExpress's item collection also indexes,
    /// inserts and removes items.
    /// </summary>
    public class ImageListBoxItemCollection
    {
        private readonly ListBox.ObjectCollection m_Items;

        internal ImageListBoxItemCollection(ListBox.ObjectCollection items)
        {
            m_Items = items;
        }

        public int Count { get { return m_Items.Count; } }

        public void Add(object value, int imageIndex)
        {
            m_Items.Add(new ImageListBoxItem(value, imageIndex));
        }

        public void Clear()
        {
            m_Items.Clear();
        }
    }
}
