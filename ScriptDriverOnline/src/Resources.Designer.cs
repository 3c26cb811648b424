namespace PELTELOR.ElreVia.ScriptDriverOnline {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.ScriptDriverOnline.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to This operation needs an online device of at least version 7 (IOnlineDevice7)..
        /// </summary>
        internal static string ThisOperationNeedsAtLeastIOnlineDevice7 {
            get {
                return ResourceManager.GetString("ThisOperationNeedsAtLeastIOnlineDevice7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation needs an online device of at least version 10 (IOnlineDevice10)..
        /// </summary>
        internal static string ThisOperationNeedsAtLeastIOnlineDevice10 {
            get {
                return ResourceManager.GetString("ThisOperationNeedsAtLeastIOnlineDevice10", resourceCulture);
            }
        }
    }
}
