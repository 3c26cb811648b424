namespace PELTELOR.ElreVia.ScriptDriverProjects {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Strings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.ScriptDriverProjects.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No project is open..
        /// </summary>
        internal static string NoProject {
            get {
                return ResourceManager.GetString("NoProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project holds no object {0}..
        /// </summary>
        internal static string NoObjectX0 {
            get {
                return ResourceManager.GetString("NoObjectX0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The object manager moves no objects..
        /// </summary>
        internal static string NoMove {
            get {
                return ResourceManager.GetString("NoMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLCopenXML import and export are not in the build..
        /// </summary>
        internal static string NoPLCopenXML {
            get {
                return ResourceManager.GetString("NoPLCopenXML", resourceCulture);
            }
        }
    }
}
