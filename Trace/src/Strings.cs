/*
 * Gives the trace editor its localized texts. Each property looks up its own key through one
 * ResourceManager, which is built on first use over the assembly's
 * "PELTELOR.ElreVia.Trace.Strings" resources, and passes Culture with the lookup.
 */
namespace PELTELOR.ElreVia.Trace
{
    /// <summary>
    /// The trace editor's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, and is reused for every later lookup.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's full name, or each lookup
                // throws MissingManifestResourceException.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.Trace.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// Null, the default, makes each lookup use the current thread's UI culture; a value set
        /// here applies to every string.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property looks up its key again on every read, and a key missing from the resources
        /// gives null.
        /// </summary>
        internal static string TraceMenu => ResourceManager.GetString("TraceMenu", Culture);

        internal static string StartStop => ResourceManager.GetString("StartStop", Culture);

        internal static string ScrollByMouse => ResourceManager.GetString("ScrollByMouse", Culture);

        internal static string Err_In_Trace_Var_1 => ResourceManager.GetString("Err_In_Trace_Var_1", Culture);

        internal static string Err_In_Trigger_Var_1 => ResourceManager.GetString("Err_In_Trigger_Var_1", Culture);

        internal static string Err_In_Condition_Var_1 => ResourceManager.GetString("Err_In_Condition_Var_1", Culture);

        internal static string NotATraceVariable => ResourceManager.GetString("NotATraceVariable", Culture);

        internal static string Cmd_HideInstancePaths => ResourceManager.GetString("Cmd_HideInstancePaths", Culture);

        internal static string Err_NoTraceEditor => ResourceManager.GetString("Err_NoTraceEditor", Culture);

        internal static string Err_NoVariable_1 => ResourceManager.GetString("Err_NoVariable_1", Culture);

        internal static string Err_NoDiagram_1 => ResourceManager.GetString("Err_NoDiagram_1", Culture);

        internal static string Err_NotLoggedIn => ResourceManager.GetString("Err_NotLoggedIn", Culture);

        internal static string TraceEditor_Name => ResourceManager.GetString("TraceEditor_Name", Culture);

        internal static string TraceEditor_Description => ResourceManager.GetString("TraceEditor_Description", Culture);

        internal static string Err_NotScrollMode => ResourceManager.GetString("Err_NotScrollMode", Culture);

        internal static string Signals => ResourceManager.GetString("Signals", Culture);
    }
}
