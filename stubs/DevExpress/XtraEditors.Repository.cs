// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors.Repository), written from
// the program's calls: the settings object behind each editor (`editor.Properties`). Settings that
// change what the user sees or types (password character, maximum length, caption, items, images)
// are handed to the editor the item belongs to; appearance, look-and-feel and border settings are
// kept and have no further effect.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings every editor has.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public BorderStyles BorderStyle { get; set; }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        /// <summary>The editor these settings belong to (null for a stand-alone item).</summary>
        internal Control OwnerEdit { get; private set; }

        internal virtual void Attach(Control edit)
        {
            OwnerEdit = edit;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;

        public char PasswordChar
        {
            get => passwordChar;
            set { passwordChar = value; Apply(); }
        }

        /// <summary>Longest text the user may type; 0 for no limit.</summary>
        public int MaxLength
        {
            get => maxLength;
            set { maxLength = Math.Max(0, value); Apply(); }
        }

        internal override void Attach(Control edit)
        {
            base.Attach(edit);
            Apply();
        }

        void Apply()
        {
            if (OwnerEdit is TextBox box)
            {
                box.PasswordChar = passwordChar;
                box.MaxLength = maxLength == 0 ? 32767 : maxLength;
            }
            else if (OwnerEdit is ComboBox combo)
            {
                combo.MaxLength = maxLength;
            }
        }
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    /// <summary>Settings of a time editor (kept, no further effect).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of a date editor; VistaTimeProperties are those of its time part.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    /// <summary>Settings of a picture editor (kept, no further effect).</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
    }

    /// <summary>Settings of a combo box editor.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = CreateItemCollection();
        }

        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection();

        public ComboBoxItemCollection Items { get; }

        /// <summary>Raised by the editor when its selected item changes.</summary>
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(sender, e);
        }

        internal override void Attach(Control edit)
        {
            base.Attach(edit);
            if (edit is ComboBoxEdit combo) Items.Attach(combo, combo.Items);
        }
    }

    /// <summary>Settings of an image combo box editor.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        object smallImages, largeImages;
        HorzAlignment glyphAlignment;

        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection();

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        /// <summary>The item pictures (an ImageList) shown in the edit box and the list.</summary>
        public object SmallImages
        {
            get => smallImages;
            set { smallImages = value; OwnerEdit?.Invalidate(); }
        }

        /// <summary>The item pictures (an ImageList) shown in the drop-down list.</summary>
        public object LargeImages
        {
            get => largeImages;
            set { largeImages = value; OwnerEdit?.Invalidate(); }
        }

        /// <summary>Where the edit box shows the picture; Center shows the picture alone.</summary>
        public HorzAlignment GlyphAlignment
        {
            get => glyphAlignment;
            set { glyphAlignment = value; OwnerEdit?.Invalidate(); }
        }
    }

    /// <summary>Settings of a check box editor.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";

        /// <summary>The text beside the box (the editor's Text).</summary>
        public string Caption
        {
            get => OwnerEdit != null ? OwnerEdit.Text : caption;
            set
            {
                caption = value;
                if (OwnerEdit != null) OwnerEdit.Text = value;
            }
        }

        internal override void Attach(Control edit)
        {
            base.Attach(edit);
            edit.Text = caption;
        }
    }
}
