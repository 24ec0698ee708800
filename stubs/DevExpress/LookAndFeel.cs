// Stand-in for the DevExpress WinForms controls (DevExpress.LookAndFeel), written from the
// program's calls: the look-and-feel object that names the skin a control or the whole program is
// painted with. The skin name is kept and has no further effect.
namespace DevExpress.LookAndFeel
{
    /// <summary>The skin settings of a control, or of the program (<see cref="Default"/>).</summary>
    public class UserLookAndFeel
    {
        /// <summary>The program-wide look and feel.</summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);

        public UserLookAndFeel(object ownerControl)
        {
            OwnerControl = ownerControl;
        }

        internal object OwnerControl { get; }

        /// <summary>The skin's name ("Office 2007 Blue", "Caramel", ...).</summary>
        public string SkinName { get; set; } = "Caramel";

        /// <summary>Whether the owner follows the program-wide look and feel.</summary>
        public bool UseDefaultLookAndFeel { get; set; } = true;

        /// <summary>Switches to the named skin.</summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}
