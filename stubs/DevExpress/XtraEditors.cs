// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors), written from the
// program's calls. Each control is the closest Windows Forms control (XtraForm: Form, SimpleButton:
// Button, TextEdit: TextBox, ButtonEdit: a TextBox with buttons at its side, DateEdit: a ButtonEdit
// dropping down a MonthCalendar, MemoEdit: a multi-line TextBox, CheckEdit: CheckBox, ComboBoxEdit:
// ComboBox, ImageComboBoxEdit: a ComboBox drawing the items' pictures, PictureEdit: PictureBox,
// PanelControl: Panel, GroupControl: a Panel with a caption bar, LabelControl: Label, RadioGroup: a
// Panel of RadioButtons, ProgressBarControl: ProgressBar, ListBoxControl: ListBox, TimeEdit:
// DateTimePicker, SpinEdit: NumericUpDown), with the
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
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
    }

    /// <summary>Where a label's picture stands beside its text (kept, no further effect).</summary>
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>Where a label draws its line: none, or under the text (a link's underline).</summary>
    public enum LineLocation { Default, None, Left, Right, Top, Bottom, Center }

    /// <summary>A message box; the look-and-feel argument is kept for the call's shape.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, string text) => MessageBox.Show(text);
    }

    /// <summary>Where a button shows its picture.</summary>
    public enum ImageLocation { Default, MiddleCenter, MiddleRight, MiddleLeft }

    /// <summary>How a label sizes itself: None keeps the size it is given.</summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A push button; the picture goes where ImageLocation says (border style kept, no effect).</summary>
    public class SimpleButton : Button
    {
        ImageLocation imageLocation;

        static readonly ToolTip tips = new ToolTip();

        public BorderStyles ButtonStyle { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);

        /// <summary>The text shown over the button.</summary>
        public string ToolTip
        {
            get => tips.GetToolTip(this);
            set => tips.SetToolTip(this, value);
        }

        /// <summary>Whether the button is tabbed to (a click still focuses it here).</summary>
        public bool AllowFocus
        {
            get => TabStop;
            set => TabStop = value;
        }

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set { imageLocation = value; ImageAlign = value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>The title of the button's tip (kept, no further effect).</summary>
        public string ToolTipTitle { get; set; }
    }

    /// <summary>A text label; it sizes itself to its text, as the DevExpress one does, unless
    /// AutoSizeMode is None. With LineVisible a line is drawn after the text (a separator).</summary>
    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public class LabelControl : Label
    {
        public LabelLineOrientation LineOrientation { get; set; }
        static readonly ToolTip tips = new ToolTip();
        LabelAutoSizeMode autoSizeMode;
        bool lineVisible;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        public ImageAlignToText ImageAlignToText { get; set; }
        public Color LineColor { get; set; }

        /// <summary>Bottom underlines the text (as a link under the mouse); the other places draw nothing.</summary>
        public LineLocation LineLocation
        {
            get => Font.Underline ? LineLocation.Bottom : LineLocation.None;
            set => Font = new Font(Font, value == LineLocation.Bottom ? Font.Style | FontStyle.Underline : Font.Style & ~FontStyle.Underline);
        }

        /// <summary>The title of the text shown over the label (kept, no further effect).</summary>
        public string ToolTipTitle { get; set; }

        /// <summary>The text shown over the label.</summary>
        public string ToolTip
        {
            get => tips.GetToolTip(this);
            set => tips.SetToolTip(this, value);
        }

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

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);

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

        /// <summary>A picture shown in the panel (as its background).</summary>
        public Image ContentImage
        {
            get => BackgroundImage;
            set => BackgroundImage = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A picture; EditValue is the picture shown (settings kept, no further effect).</summary>
    public class PictureEdit : PictureBox
    {
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => Image;
            set { Image = value as Image; EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>The record navigator a grid may show (never shown by the stand-in).</summary>
    public class ControlNavigator : Control
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    /// <summary>A navigator's buttons (kept, no further effect).</summary>
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    /// <summary>A panel with a caption bar and a border (neither when BorderStyle is NoBorder).</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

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

        bool showCaption = true;

        /// <summary>Whether the caption bar is shown.</summary>
        public bool ShowCaption
        {
            get => showCaption;
            set { showCaption = value; PerformLayout(); Invalidate(); }
        }

        bool Framed => borderStyle != BorderStyles.NoBorder;

        int CaptionHeight => Framed && showCaption ? Font.Height + 6 : 0;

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
            if (showCaption)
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
        public bool EnterMoveNextControl { get; set; }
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

        /// <summary>The date (EditValue), or the date typed; DateTime.MinValue for none.</summary>
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.TryParse(Text, out DateTime t) ? t : DateTime.MinValue;
            set => EditValue = value;
        }

        /// <summary>Raised as the date changes (with EditValueChanged).</summary>
        public event EventHandler DateTimeChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            DateTimeChanged?.Invoke(this, e);
        }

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

        /// <summary>A radio-style box is checked by a click after its Click handlers have run.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (Properties.CheckStyle != CheckStyles.Radio)
            {
                base.OnClick(e);
                return;
            }
            AutoCheck = false;
            base.OnClick(e);
            AutoCheck = true;
            Checked = true;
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

        /// <summary>The picked item's Value (the EditValue).</summary>
        public object Value => EditValue;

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

    /// <summary>
    /// Radio buttons, one for each of Properties.Items; EditValue is the checked item's Value and
    /// SelectedIndex its place (-1 for none).
    /// </summary>
    public class RadioGroup : Panel
    {
        object editValue;

        public RadioGroup()
        {
            Properties.Attach(this);
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public object EditValue
        {
            get => editValue;
            set { editValue = value; ShowItems(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, editValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        internal void ShowItems()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                var button = new RadioButton { Text = item.Description, AutoSize = true, Location = new Point(5, 5 + i * 24), Checked = Equals(item.Value, editValue) };
                button.CheckedChanged += delegate { if (button.Checked) { editValue = item.Value; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); } };
                Controls.Add(button);
            }
        }
    }

    /// <summary>A progress bar; Position is kept between Properties.Minimum and Maximum (the title is not shown).</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties.Attach(this);
        }

        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        public int Position
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        /// <summary>The position, as a number or its text.</summary>
        public object EditValue
        {
            get => Position;
            set => Position = Convert.ToInt32(value);
        }

        /// <summary>The position's text; setting it moves the bar.</summary>
        public override string Text
        {
            get => Position.ToString();
            set => EditValue = value;
        }

        /// <summary>Raised by DevExpress to format the title (never raised here: no title is drawn).</summary>
        public event ConvertEditValueEventHandler FormatEditValue;
    }

    /// <summary>A list of items.</summary>
    public enum HotTrackSelectMode { SelectItemOnClick, SelectItemOnHotTrack, SelectItemOnHotTrackEx }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>Kept only: an item is selected by a click.</summary>
        public HotTrackSelectMode HotTrackSelectMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A time editor (a DateTimePicker with up-down buttons): Time is the value, shown as
    /// HH:mm:ss, so its text always reads as a time.</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm:ss";
            ShowUpDown = true;
            Properties.Attach(this);
        }

        public RepositoryItemTimeEdit Properties { get; } = new RepositoryItemTimeEdit();

        public DateTime Time
        {
            get => Value;
            set => Value = value;
        }

        public object EditValue
        {
            get => Value;
            set => Value = value is DateTime d ? d : DateTime.Today;
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        /// <summary>A click focuses the editor, so that what is typed next goes to it (Mono's picker
        /// takes the focus only in a window that has it already, such as a dialog).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }
    }

    /// <summary>A number editor with up-down buttons (NumericUpDown); Properties set its step, range and decimals.</summary>
    public class SpinEdit : NumericUpDown
    {
        public event ButtonPressedEventHandler ButtonClick;
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, e); }
        public SpinEdit()
        {
            Properties.Attach(this);
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public object EditValue
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value)));
        }
    }
}
