namespace MineTia
{
    /// <summary>
    /// The tray icons of the presence states (Resource.resx).
    /// </summary>
    internal class Resource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("MineTia.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon online {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("online", resourceCulture))); }
        }

        internal static System.Drawing.Icon away {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("away", resourceCulture))); }
        }

        internal static System.Drawing.Icon chat {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("chat", resourceCulture))); }
        }

        internal static System.Drawing.Icon busy {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("busy", resourceCulture))); }
        }

        internal static System.Drawing.Icon xa {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("xa", resourceCulture))); }
        }
    }
}
