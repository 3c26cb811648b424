namespace RalraVan.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of the user interface (English, and Simplified Chinese in Resources.zh-CN.resx),
    /// looked up in the current UI culture.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("RalraVan.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string ArgumentPrefix => ResourceManager.GetString("ArgumentPrefix", resourceCulture);

        internal static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        internal static string Error => ResourceManager.GetString("Error", resourceCulture);

        internal static string ErrorPromptMessage => ResourceManager.GetString("ErrorPromptMessage", resourceCulture);

        internal static string OK => ResourceManager.GetString("OK", resourceCulture);

        internal static string RecommendAXVersion => ResourceManager.GetString("RecommendAXVersion", resourceCulture);

        internal static string RecommendAXVersionText => ResourceManager.GetString("RecommendAXVersionText", resourceCulture);

        internal static string RepairDefaultOpenMethodText => ResourceManager.GetString("RepairDefaultOpenMethodText", resourceCulture);

        internal static string RepairSignString => ResourceManager.GetString("RepairSignString", resourceCulture);

        internal static string ResultRepairFailTitle => ResourceManager.GetString("ResultRepairFailTitle", resourceCulture);

        internal static string ResultRepairSuccessTitle => ResourceManager.GetString("ResultRepairSuccessTitle", resourceCulture);

        internal static string SelectAXVersionLabel => ResourceManager.GetString("SelectAXVersionLabel", resourceCulture);

        internal static string ToolTitle => ResourceManager.GetString("ToolTitle", resourceCulture);
    }
}
