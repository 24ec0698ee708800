// Stand-in for the DevExpress WinForms controls (DevExpress.Utils), written from the program's
// calls: the appearance settings editors and forms carry, the alignment and location enumerations,
// key shortcuts and the wait dialog. The appearance settings are kept as properties and have no
// further effect on drawing.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Horizontal alignment of text or a glyph.</summary>
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Where a layout item shows its text (kept, no further effect).</summary>
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>A setting that is on, off or left to the owner's default.</summary>
    public enum DefaultBoolean { True, False, Default }

    /// <summary>The kind of value a display format is for.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How an editor shows its value (kept, no further effect).</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    /// <summary>Where a group shows its expand button (kept, no further effect).</summary>
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>When a cell's editor opens (kept, no further effect).</summary>
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    /// <summary>Which appearance settings override the look and feel's own.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>How the text is placed (kept, no further effect).</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Colours and picture a control is painted with (kept, no further effect).</summary>
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; } = Control.DefaultFont;
        public Image Image { get; set; }
        public Color BackColor2 { get; set; } = Color.Empty;
        public ContentAlignment ImageAlign { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
    }

    /// <summary>Appearance settings kept with an editor button.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>The keys that press an editor button (kept, no further effect).</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    /// <summary>A small window with a message, shown from its creation until it is disposed.</summary>
    public class WaitDialogForm : Form
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };

        public WaitDialogForm(string caption) : this()
        {
            Caption = caption;
        }

        public WaitDialogForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(260, 50);
            Controls.Add(label);
            Show();
            Refresh();
        }

        /// <summary>The message.</summary>
        public string Caption
        {
            get => label.Text;
            set { label.Text = value; Refresh(); }
        }
    }
}
