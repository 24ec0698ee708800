// Stand-in for the DevExpress WinForms controls (DevExpress.Utils), written from the program's
// calls: the appearance settings editors and forms carry, and the alignment enumeration. The
// settings are kept as properties and have no further effect on drawing.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Horizontal alignment of text or a glyph.</summary>
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Which appearance settings override the look and feel's own.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    /// <summary>Colours a control is painted with (kept, no further effect).</summary>
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get; set; } = Color.Empty;
    }
}
