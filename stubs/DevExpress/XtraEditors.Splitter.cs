// Stand-in for the DevExpress WinForms controls: the splitter control is a WinForms Splitter, the
// memo repository item a text item for a memo; their appearance settings have no further effect.
namespace DevExpress.XtraEditors
{
    public class SplitterControl : System.Windows.Forms.Splitter
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool AcceptsReturn { get; set; } = true;
        public System.Windows.Forms.AccessibleRole AccessibleRole { get; set; }
        public bool WordWrap { get; set; } = true;
    }
}
