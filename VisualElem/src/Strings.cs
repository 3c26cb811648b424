/*
 * Gives typed access to this part's localized strings: each static property looks up its key in
 * the embedded Strings resource through one shared ResourceManager, using the Culture property.
 */
namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// The part's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; it is then created once and reused by
        /// every lookup.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            s_resourceMan ?? (s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.VisualElem.Strings", typeof(Strings).Assembly));

        /// <summary>
        /// Null unless set, in which case ResourceManager.GetString uses the current thread's UI
        /// culture; setting it switches the language of every property below.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property's resource key is its own name, so renaming a property means renaming the
        /// resource entry; a key missing from the resources yields null.
        /// </summary>
        internal static string FrameSelectionInput_Name => ResourceManager.GetString("FrameSelectionInput_Name", Culture);

        internal static string FrameSelectionInput_Description => ResourceManager.GetString("FrameSelectionInput_Description", Culture);

        internal static string Type => ResourceManager.GetString("Type", Culture);

        internal static string ChangeFrameVisuSelectionLocally => ResourceManager.GetString("ChangeFrameVisuSelectionLocally", Culture);

        internal static string ChangeFrameVisuStepSelectionLocally => ResourceManager.GetString("ChangeFrameVisuStepSelectionLocally", Culture);

        internal static string ChangeFrameVisuSelectionGlobally => ResourceManager.GetString("ChangeFrameVisuSelectionGlobally", Culture);

        internal static string ChangeFrameLocally => ResourceManager.GetString("ChangeFrameLocally", Culture);

        internal static string ChangeFrameStepLocally => ResourceManager.GetString("ChangeFrameStepLocally", Culture);

        internal static string ChangeFrameGlobally => ResourceManager.GetString("ChangeFrameGlobally", Culture);

        internal static string ChangeFrameGloballyDirectly => ResourceManager.GetString("ChangeFrameGloballyDirectly", Culture);

        internal static string ChangeFrameGloballyExpression => ResourceManager.GetString("ChangeFrameGloballyExpression", Culture);
    }
}
