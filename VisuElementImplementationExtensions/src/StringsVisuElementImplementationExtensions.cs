/*
 * Gives typed read access to the error texts of an embedded resource table. Each property looks up
 * its key through one ResourceManager, which is created on first use. The lookup uses Culture when
 * that is set. The base name passed to the ResourceManager must match the embedded resource's full
 * name; otherwise lookups throw a MissingManifestResourceException.
 */
namespace PELTELOR.ElreVia.VisuElementImplementationExtensions
{
    /// <summary>
    /// The part's strings (StringsVisuElementImplementationExtensions.resx), as the resource designer gives them.
    /// </summary>
    internal class StringsVisuElementImplementationExtensions
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that it is cached and reused for every
        /// lookup.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            s_resourceMan ?? (s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.VisuElementImplementationExtensions.StringsVisuElementImplementationExtensions", typeof(StringsVisuElementImplementationExtensions).Assembly));

        /// <summary>
        /// Null by default, in which case ResourceManager.GetString uses the current UI culture.
        /// Setting it changes the language of every property below at once.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Every property here reads its own key. A key that is missing from the table makes the
        /// property return null instead of throwing.
        /// </summary>
        internal static string DefinitivelyTooManyVariables_Error => ResourceManager.GetString("DefinitivelyTooManyVariables_Error", Culture);

        internal static string NoExpectedInterface_Error => ResourceManager.GetString("NoExpectedInterface_Error", Culture);

        internal static string ProbablyTooManyVariables_Error => ResourceManager.GetString("ProbablyTooManyVariables_Error", Culture);

        internal static string TraceLibraryVersion3320_Error => ResourceManager.GetString("TraceLibraryVersion3320_Error", Culture);

        internal static string TraceNoIGeneratedTraceAssemblyObjectFactory_Error => ResourceManager.GetString("TraceNoIGeneratedTraceAssemblyObjectFactory_Error", Culture);

        internal static string TraceNoIGenericGetterProvider_Error => ResourceManager.GetString("TraceNoIGenericGetterProvider_Error", Culture);

        internal static string TraceNoIGenericSetterProvider_Error => ResourceManager.GetString("TraceNoIGenericSetterProvider_Error", Culture);

        internal static string TraceNoIVisuGeneratedAssemblyObjectFactory_Error => ResourceManager.GetString("TraceNoIVisuGeneratedAssemblyObjectFactory_Error", Culture);

        internal static string TraceNoIVisuGlobalContextAccess_Error => ResourceManager.GetString("TraceNoIVisuGlobalContextAccess_Error", Culture);

        internal static string TraceNoIVisuGlobalContextTraceAccess_Error => ResourceManager.GetString("TraceNoIVisuGlobalContextTraceAccess_Error", Culture);

        internal static string TraceNoIVisu_FbPlotLib_Error => ResourceManager.GetString("TraceNoIVisu_FbPlotLib_Error", Culture);

        internal static string TraceNoVisualElementInstance_Error => ResourceManager.GetString("TraceNoVisualElementInstance_Error", Culture);

        internal static string TraceUnknownDrawspaceName_Error => ResourceManager.GetString("TraceUnknownDrawspaceName_Error", Culture);

        internal static string TraceVariableNotFound => ResourceManager.GetString("TraceVariableNotFound", Culture);
    }
}
