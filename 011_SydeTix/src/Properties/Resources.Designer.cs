namespace SydeTix.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SydeTix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string filter_content {
            get {
                return ResourceManager.GetString("filter_content", resourceCulture);
            }
        }

        internal static string filter_group {
            get {
                return ResourceManager.GetString("filter_group", resourceCulture);
            }
        }

        internal static string filter_guid {
            get {
                return ResourceManager.GetString("filter_guid", resourceCulture);
            }
        }

        internal static string filter_ID {
            get {
                return ResourceManager.GetString("filter_ID", resourceCulture);
            }
        }

        internal static string filter_title {
            get {
                return ResourceManager.GetString("filter_title", resourceCulture);
            }
        }

        internal static string space {
            get {
                return ResourceManager.GetString("space", resourceCulture);
            }
        }

        internal static string http {
            get {
                return ResourceManager.GetString("http", resourceCulture);
            }
        }

        internal static string https {
            get {
                return ResourceManager.GetString("https", resourceCulture);
            }
        }

        internal static string www {
            get {
                return ResourceManager.GetString("www", resourceCulture);
            }
        }

        internal static string href {
            get {
                return ResourceManager.GetString("href", resourceCulture);
            }
        }
        
        internal static string href_http {
            get {
                return ResourceManager.GetString("href_http", resourceCulture);
            }
        }
        
        internal static string target {
            get {
                return ResourceManager.GetString("target", resourceCulture);
            }
        }
        
        internal static string endhref {
            get {
                return ResourceManager.GetString("endhref", resourceCulture);
            }
        }
        
        internal static string endfilter {
            get {
                return ResourceManager.GetString("endfilter", resourceCulture);
            }
        }
        
        internal static string custonmFont {
            get {
                return ResourceManager.GetString("custonmFont", resourceCulture);
            }
        }
        
        internal static string endcustomFont {
            get {
                return ResourceManager.GetString("endcustomFont", resourceCulture);
            }
        }
    }
}
