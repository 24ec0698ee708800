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

    /// <summary>Where a group shows its expand button (kept, no further effect).</summary>
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>Which appearance settings override the look and feel's own.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours and picture a control is painted with (kept, no further effect).</summary>
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Image Image { get; set; }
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
