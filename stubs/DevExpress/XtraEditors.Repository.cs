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
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>The memo's scroll bars (kept, no further effect).</summary>
        public ScrollBars ScrollBars { get; set; }

        char passwordChar;
        int maxLength;
        bool readOnly;

        /// <summary>Whether the user may change the value (a read-only combo box is disabled).</summary>
        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; Apply(); }
        }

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
                if (readOnly) box.ReadOnly = true;
            }
            else if (OwnerEdit is ComboBox combo)
            {
                combo.MaxLength = maxLength;
                if (readOnly) combo.Enabled = false;
            }
        }
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        /// <summary>The grey text an empty editor shows (kept, no further effect).</summary>
        public string NullText { get; set; }
    }

    /// <summary>Settings of a time editor (kept, no further effect).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of a date editor; VistaTimeProperties are those of its time part.</summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DevExpress.Utils.DefaultBoolean VistaEditTime { get; set; }
        public System.DateTime MaxValue { get; set; } = System.DateTime.MaxValue;
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    /// <summary>An input mask (kept, no further effect).</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }

    /// <summary>Settings of a picture editor (kept, no further effect).</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; } = true;
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
        public bool UseParentBackground { get; set; }
    }

    /// <summary>Settings of a combo box editor.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public TextEditStyles TextEditStyle { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public bool UseParentBackground { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool ImmediatePopup { get; set; }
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
        public bool AllowFocused { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }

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
        public CheckStyles CheckStyle { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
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

    /// <summary>Settings of a radio group: its items.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        internal override void Attach(Control edit)
        {
            base.Attach(edit);
            Items.Changed = ((RadioGroup)edit).ShowItems;
        }
    }

    /// <summary>Settings of a progress bar: its range (handed to the bar); the look is kept, no further effect.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public bool ShowTitle { get; set; }

        public int Minimum
        {
            get => ((ProgressBar)OwnerEdit).Minimum;
            set => ((ProgressBar)OwnerEdit).Minimum = value;
        }

        public int Maximum
        {
            get => ((ProgressBar)OwnerEdit).Maximum;
            set => ((ProgressBar)OwnerEdit).Maximum = value;
        }
    }

    /// <summary>What a grid export writes for the editor's values (kept, no further effect).</summary>
    public enum ExportMode { Default, Value, DisplayText }

    /// <summary>Settings of a spin editor: step, maximum and whole numbers are handed to it; formats and mask are kept.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        NumericUpDown Spin => (NumericUpDown)OwnerEdit;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public ExportMode ExportMode { get; set; }

        public decimal Increment
        {
            get => Spin.Increment;
            set => Spin.Increment = value;
        }

        public decimal MaxValue
        {
            get => Spin.Maximum;
            set => Spin.Maximum = value;
        }

        public bool IsFloatValue
        {
            get => Spin.DecimalPlaces > 0;
            set => Spin.DecimalPlaces = value ? 2 : 0;
        }
    }

    /// <summary>A picture cell with a drop-down button (no member beyond the button edit's is called).</summary>
    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
    }
}
