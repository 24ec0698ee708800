// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Controls), written from
// the program's calls: editor border styles, the buttons of a button editor (shown by ButtonEdit;
// kept with no effect by a combo box, which already has its drop-down button), and the item lists
// of the combo box editors. An item list that belongs to an editor is that editor's own list of
// items.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border styles of an editor (kept, no further effect).</summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>The predefined pictures of an editor button.</summary>
    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo,
        DropDown, SpinUp, SpinDown, SpinRight, SpinLeft
    }

    /// <summary>A button at the side of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag) : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, toolTip, tag) { }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, string toolTip, object tag)
        {
            Kind = kind;
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>Raised when the user clicks a button of a button editor.</summary>
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection : CollectionBase
    {
        public EditorButton this[int index] => (EditorButton)InnerList[index];

        public int Add(EditorButton button) => InnerList.Add(button);

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton b in buttons) InnerList.Add(b);
        }
    }

    /// <summary>The items of a combo box editor. Once the repository item belongs to an editor, the
    /// items are the editor's own (a change re-selects the item that matches the edit value).</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        IList list = new ArrayList();
        ComboBoxEdit owner;

        internal void Attach(ComboBoxEdit edit, IList editItems)
        {
            IList old = list;
            owner = edit;
            list = editItems;
            if (old.Count > 0) Change(() => { foreach (object o in old) list.Add(o); });
        }

        void Change(Action change)
        {
            if (owner != null) owner.ChangeItems(change);
            else change();
        }

        public int Count => list.Count;

        public object this[int index]
        {
            get => list[index];
            set => Change(() => list[index] = value);
        }

        public int Add(object item)
        {
            int index = -1;
            Change(() => index = list.Add(item));
            return index;
        }

        public void AddRange(object[] items)
        {
            Change(() => { foreach (object o in items) list.Add(o); });
        }

        public void Clear() => Change(() => list.Clear());

        public int IndexOf(object item) => list.IndexOf(item);

        public bool Contains(object item) => list.Contains(item);

        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>An item of an image combo box: the text shown, the edit value it stands for and the
    /// index of its picture in the editor's image list.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() : this(null, null, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description ?? (Value == null ? "" : Value.ToString());
    }

    /// <summary>The items of an image combo box editor.</summary>
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get => (ImageComboBoxItem)base[index];
            set => base[index] = value;
        }

        public int Add(ImageComboBoxItem item) => base.Add(item);

        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);
    }
}
