// Stand-in for the DevExpress WinForms controls (DevExpress.Skins, DevExpress.UserSkins), written
// from the program's calls: the list of known skins (the built-in ones, plus the Office and bonus
// skin sets once registered) and the switch that lets forms be skinned. Only names are kept; the
// skins have no further effect on drawing.
using System.Collections;

namespace DevExpress.Skins
{
    /// <summary>A registered skin.</summary>
    public class SkinContainer
    {
        public SkinContainer(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; }
    }

    /// <summary>The registered skins, in the order they were registered.</summary>
    public class SkinContainerCollection : CollectionBase
    {
        public SkinContainer this[int index] => (SkinContainer)InnerList[index];

        /// <summary>The skin of that name, or null.</summary>
        public SkinContainer this[string skinName]
        {
            get
            {
                foreach (SkinContainer skin in InnerList)
                    if (skin.SkinName == skinName) return skin;
                return null;
            }
        }

        internal void Register(params string[] skinNames)
        {
            foreach (string name in skinNames)
                if (this[name] == null) InnerList.Add(new SkinContainer(name));
        }
    }

    /// <summary>Keeps the registered skins.</summary>
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        SkinManager()
        {
            Skins.Register("Caramel", "Money Twins", "Lilian", "The Asphalt World", "iMaginary", "Black", "Blue");
        }

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();

        internal static bool FormSkinsEnabled { get; private set; }

        /// <summary>Lets forms draw their title bar and border with the skin (kept, no effect).</summary>
        public static void EnableFormSkins()
        {
            FormSkinsEnabled = true;
        }
    }
}

namespace DevExpress.UserSkins
{
    using DevExpress.Skins;

    /// <summary>The Office 2007 skin set.</summary>
    public class OfficeSkins
    {
        public static void Register()
        {
            SkinManager.Default.Skins.Register("Office 2007 Blue", "Office 2007 Black", "Office 2007 Silver",
                "Office 2007 Green", "Office 2007 Pink");
        }
    }

    /// <summary>The bonus skin set.</summary>
    public class BonusSkins
    {
        public static void Register()
        {
            SkinManager.Default.Skins.Register("Coffee", "Liquid Sky", "London Liquid Sky", "Glass Oceans",
                "Stardust", "Xmas 2008 Blue", "Valentine", "McSkin");
        }
    }
}
