// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Controls), written from
// the program's calls: editor border styles, the buttons of a button editor (shown by ButtonEdit;
// kept with no effect by a combo box, which already has its drop-down button), and the item lists
// of the combo box editors and radio groups. An item list that belongs to an editor is that editor's own list of
// items.
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border styles of an editor (kept, no further effect).</summary>
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, UserDefined }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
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
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, "", null) { }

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

        public void Insert(int index, object item) => Change(() => list.Insert(index, item));

        public void RemoveAt(int index) => Change(() => list.RemoveAt(index));
    }

    /// <summary>An item of an image combo box: the text shown, the edit value it stands for and the
    /// index of its picture in the editor's image list.</summary>
    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() : this(null, null, -1) { }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        /// <summary>An item whose text is also its value.</summary>
        public ImageComboBoxItem(string description, int imageIndex) : this(description, description, imageIndex) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() => Description ?? (Value == null ? "" : Value.ToString());
    }

    /// <summary>An item of a combo box editor: the value it stands for.</summary>
    public class ComboBoxItem
    {
        public object Value { get; set; }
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

    /// <summary>How a progress bar is drawn (kept, no further effect).</summary>
    public enum ProgressViewStyle { Broken, Solid }

    /// <summary>How a picture editor fits its picture (kept, no further effect).</summary>
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    /// <summary>Raised to turn an editor's value into what it shows.</summary>
    /// <summary>What opens a combo box's list (kept, no further effect).</summary>
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>An item of a radio group: the value it stands for and the text shown.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The items of a radio group; a change shows the group's buttons again.</summary>
    public class RadioGroupItemCollection : CollectionBase
    {
        internal Action Changed;

        public RadioGroupItem this[int index] => (RadioGroupItem)InnerList[index];

        public void Add(RadioGroupItem item)
        {
            InnerList.Add(item);
            Changed?.Invoke();
        }

        public void AddRange(RadioGroupItem[] items)
        {
            InnerList.AddRange(items);
            Changed?.Invoke();
        }
    }
}
