namespace PELTELOR.ElreVia.DeviceEditorSercos3 {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.DeviceEditorSercos3.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string UnsupportedDatatype => ResourceManager.GetString("UnsupportedDatatype", Culture);
        internal static string ErrorDataType => ResourceManager.GetString("ErrorDataType", Culture);
        internal static string ValueOutsideLimits => ResourceManager.GetString("ValueOutsideLimits", Culture);
        internal static string Outputkonfiguration => ResourceManager.GetString("Outputkonfiguration", Culture);
        internal static string Inputkonfiguration => ResourceManager.GetString("Inputkonfiguration", Culture);
        internal static string ColumnIDN => ResourceManager.GetString("ColumnIDN", Culture);
        internal static string ColumnName => ResourceManager.GetString("ColumnName", Culture);
        internal static string ColumnDataType => ResourceManager.GetString("ColumnDataType", Culture);
        internal static string ColumnValue => ResourceManager.GetString("ColumnValue", Culture);
        internal static string ColumnUnit => ResourceManager.GetString("ColumnUnit", Culture);
        internal static string PageName => ResourceManager.GetString("PageName", Culture);
        internal static string Phase => ResourceManager.GetString("Phase", Culture);
        internal static string AddParameter => ResourceManager.GetString("AddParameter", Culture);
        internal static string AddCyclicData => ResourceManager.GetString("AddCyclicData", Culture);
        internal static string OutputMDT => ResourceManager.GetString("OutputMDT", Culture);
        internal static string ColumnKind => ResourceManager.GetString("ColumnKind", Culture);
        internal static string ColumnBits => ResourceManager.GetString("ColumnBits", Culture);
    }
}
