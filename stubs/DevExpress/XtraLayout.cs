// Stand-in for the DevExpress WinForms controls (DevExpress.XtraLayout), written from the
// program's calls: the base of the items a layout (a layout view's card and its fields) is made of.
// Their positions, sizes and text settings are kept and have no further effect.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>An item of a layout.</summary>
    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
