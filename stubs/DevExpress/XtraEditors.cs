// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors), written from the
// program's calls. Each control is the closest Windows Forms control (XtraForm: Form, SimpleButton:
// Button, TextEdit: TextBox, ButtonEdit: a TextBox with buttons at its side, DateEdit: a ButtonEdit
// dropping down a MonthCalendar, MemoEdit: a multi-line TextBox, CheckEdit: CheckBox, ComboBoxEdit:
// ComboBox, ImageComboBoxEdit: a ComboBox drawing the items' pictures, PictureEdit: PictureBox,
// PanelControl: Panel, GroupControl: a Panel with a caption bar, LabelControl: Label), with the
// DevExpress members the program uses: `Properties` (Repository), `EditValue` and
// `EditValueChanged`. Appearance settings are kept and have no further effect.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A form with DevExpress appearance settings.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A user control with DevExpress appearance settings.</summary>
    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Where a button shows its picture.</summary>
    public enum ImageLocation { Default, MiddleCenter, MiddleRight }

    /// <summary>How a label sizes itself: None keeps the size it is given.</summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A push button; the picture goes where ImageLocation says (border style kept, no effect).</summary>
    public class SimpleButton : Button
    {
        ImageLocation imageLocation;

        public BorderStyles ButtonStyle { get; set; }
        public bool ShowToolTips { get; set; } = true;

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set { imageLocation = value; ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
    }

    /// <summary>A text label; it sizes itself to its text, as the DevExpress one does, unless
    /// AutoSizeMode is None. With LineVisible a line is drawn after the text (a separator).</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        bool lineVisible;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        public bool LineVisible
        {
            get => lineVisible;
            set { lineVisible = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible) return;
            int x = Text.Length == 0 ? 0 : TextRenderer.MeasureText(Text, Font).Width + 2;
            using (var pen = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(pen, x, Height / 2, Width, Height / 2);
        }
    }

    /// <summary>A panel with a single border (none when BorderStyle is NoBorder).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A picture; EditValue is the picture shown (settings kept, no further effect).</summary>
    public class PictureEdit : PictureBox
    {
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get => Image;
            set => Image = value as Image;
        }
    }

    /// <summary>The record navigator a grid may show (never shown by the stand-in).</summary>
    public class ControlNavigator : Control
    {
    }

    /// <summary>A panel with a caption bar and a border (neither when BorderStyle is NoBorder).</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public GroupControl()
        {
            ResizeRedraw = true;
        }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>The caption.</summary>
        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            set { base.Text = value; Invalidate(); }
        }

        bool Framed => borderStyle != BorderStyles.NoBorder;

        int CaptionHeight => Framed ? Font.Height + 6 : 0;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (!Framed) return r;
                int top = CaptionHeight;
                return new Rectangle(r.X + 2, r.Y + top, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - top - 2));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Framed) return;
            Graphics g = e.Graphics;
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (var back = new SolidBrush(SystemColors.ControlLight))
                g.FillRectangle(back, caption);
            TextRenderer.DrawText(g, Text, Font, new Rectangle(5, 0, Math.Max(0, Width - 10), CaptionHeight), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                g.DrawLine(pen, 0, CaptionHeight, Width - 1, CaptionHeight);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A one-line text editor. EditValue is the text; ToolTip is shown over the box.</summary>
    public class TextEdit : TextBox
    {
        static readonly ToolTip tips = new ToolTip();
        object editValue;
        string toolTip;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Attach(this);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties { get; }

        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; tips.SetToolTip(this, value); }
        }

        /// <summary>The value last given, while the text still shows it; otherwise the text.</summary>
        public object EditValue
        {
            get => ShownAs(editValue) == Text ? editValue : Text;
            set
            {
                editValue = value;
                Text = ShownAs(value);
            }
        }

        /// <summary>The text a value is shown as.</summary>
        protected virtual string ShownAs(object value) => value == null || value is DBNull ? "" : value.ToString();

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// A text editor with the visible Properties.Buttons at its side (a button shows its caption,
    /// its picture, "..." for an ellipsis button or an arrow for a drop-down one); a click on one
    /// raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        protected virtual void OnClickButton(ButtonPressedEventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                string text = b.Caption != "" ? b.Caption : b.Kind == ButtonPredefines.Ellipsis ? "..." : "";
                var button = new SideButton { Dock = b.IsLeft ? DockStyle.Left : DockStyle.Right, Width = 20, Text = text, Image = b.Image,
                    Enabled = b.Enabled, TabStop = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat };
                button.Click += delegate { OnClickButton(new ButtonPressedEventArgs(b)); };
                if (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown)
                    button.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, button.ClientRectangle, ButtonState.Flat);
                Controls.Add(button);
            }
        }
    }

    /// <summary>A button of a ButtonEdit: clicking it puts the focus in the editor.</summary>
    class SideButton : Button
    {
        public SideButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Parent?.Focus();
            base.OnMouseDown(e);
        }
    }

    /// <summary>A date editor: its button drops down a calendar; the date picked is the EditValue,
    /// shown as a short date.</summary>
    public class DateEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemDateEdit();

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override string ShownAs(object value) => value is DateTime d ? d.ToShortDateString() : base.ShownAs(value);

        protected override void OnClickButton(ButtonPressedEventArgs e)
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            calendar.DateSelected += (s, a) => { EditValue = a.Start.Date; drop.Close(); };
            drop.Show(this, 0, Height);
            base.OnClickButton(e);
        }
    }

    /// <summary>A check box. EditValue is Checked; Properties.Caption is the text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b ? b : value is string s ? bool.TryParse(s, out bool p) && p
                : value != null && !(value is DBNull) && Convert.ToInt64(value) != 0;
        }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A combo box editor: the user picks one of Properties.Items or types a text. EditValue is the
    /// picked item (or the typed text) and may be set before the items exist: the matching item is
    /// selected once it is added. SelectedIndex outside the items means no item (EditValue null).
    /// Properties.SelectedIndexChanged is raised with the ComboBox's own SelectedIndexChanged.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        object editValue;
        int syncing;   // >0 while the stand-in itself changes the items, the selection or the text
        readonly RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            properties = CreateProperties();
            properties.Attach(this);
        }

        protected virtual RepositoryItemComboBox CreateProperties() => new RepositoryItemComboBox();

        public RepositoryItemComboBox Properties => properties;

        /// <summary>The edit value an item stands for.</summary>
        protected virtual object ValueOf(object item) => item;

        int IndexOfValue(object value)
        {
            if (value == null) return -1;
            for (int i = 0; i < Items.Count; i++)
                if (Equals(ValueOf(Items[i]), value)) return i;
            return -1;
        }

        public object EditValue
        {
            get => editValue;
            set
            {
                bool changed = !Equals(editValue, value);
                editValue = value;
                ShowEditValue();
                if (changed) OnEditValueChanged(EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        public new int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                if (value < 0 || value >= Items.Count)
                {
                    EditValue = null;
                    return;
                }
                EditValue = ValueOf(Items[value]);
                if (base.SelectedIndex != value) Synced(() => base.SelectedIndex = value);
            }
        }

        void Synced(Action change)
        {
            syncing++;
            try { change(); }
            finally { syncing--; }
        }

        /// <summary>Selects the item matching the edit value (or shows the value as text).</summary>
        void ShowEditValue()
        {
            int index = IndexOfValue(editValue);
            if (base.SelectedIndex != index) Synced(() => base.SelectedIndex = index);
            if (index < 0 && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                string text = editValue == null || editValue is DBNull ? "" : editValue.ToString();
                if (Text != text) Synced(() => Text = text);
            }
        }

        /// <summary>Runs a change of the items and then re-selects the edit value's item.</summary>
        internal void ChangeItems(Action change)
        {
            BeginUpdate();
            try { Synced(change); }
            finally { EndUpdate(); }
            ShowEditValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (properties == null) return;
            if (syncing == 0)
            {
                int index = base.SelectedIndex;
                object value = index >= 0 ? ValueOf(Items[index]) : null;
                if (!Equals(value, editValue))
                {
                    editValue = value;
                    OnEditValueChanged(e);
                }
            }
            properties.RaiseSelectedIndexChanged(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (properties == null || syncing > 0 || DropDownStyle == ComboBoxStyle.DropDownList) return;
            int index = base.SelectedIndex;
            object value = index >= 0 && Items[index]?.ToString() == Text ? ValueOf(Items[index]) : Text;
            if (!Equals(value, editValue))
            {
                editValue = value;
                OnEditValueChanged(e);
            }
        }
    }

    /// <summary>
    /// A combo box of ImageComboBoxItem: the user picks an item (no typing); each item is drawn with
    /// its picture from Properties.SmallImages / LargeImages and its description. EditValue is the
    /// picked item's Value. With Properties.GlyphAlignment Center the edit box shows the picture alone.
    /// </summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = Math.Max(16, Font.Height);
        }

        protected override RepositoryItemComboBox CreateProperties() => new RepositoryItemImageComboBox();

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        protected override object ValueOf(object item) => item is ImageComboBoxItem i ? i.Value : item;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];
                var imageItem = item as ImageComboBoxItem;
                string text = item?.ToString() ?? "";
                bool editBox = (e.State & DrawItemState.ComboBoxEdit) != 0;
                RepositoryItemImageComboBox p = Properties;
                var images = (editBox ? p.SmallImages ?? p.LargeImages : p.LargeImages ?? p.SmallImages) as ImageList;
                int imageIndex = imageItem?.ImageIndex ?? -1;
                bool hasImage = images != null && imageIndex >= 0 && imageIndex < images.Images.Count;
                bool glyphOnly = hasImage && editBox && p.GlyphAlignment == HorzAlignment.Center;
                Rectangle r = e.Bounds;
                int x = r.X + 2;
                if (hasImage)
                {
                    int size = Math.Max(1, Math.Min(Math.Min(images.ImageSize.Width, images.ImageSize.Height), r.Height));
                    int left = glyphOnly ? r.X + (r.Width - size) / 2 : x;
                    images.Draw(e.Graphics, left, r.Y + (r.Height - size) / 2, size, size, imageIndex);
                    x += size + 3;
                }
                if (!glyphOnly)
                    TextRenderer.DrawText(e.Graphics, text, e.Font ?? Font, new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height),
                        e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
