/*
 * Looks up the editor's tab names in the engine's resource manager, keyed by this class's type and
 * the property's name; every read fetches the string again and nothing is cached.
 */
namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>The texts of the editor (Resources.resx).</summary>
    internal class Resources
    {
        private static string Get(string stName) => APEnvironment.Engine.ResourceManager.GetString(typeof(Resources), stName);

        internal static string TabnameTaskConfigRoot => Get("TabnameTaskConfigRoot");
        internal static string TabNameSysEvents => Get("TabNameSysEvents");
        internal static string TabNameMonitor => Get("TabNameMonitor");
        internal static string TabVariableUsage => Get("TabVariableUsage");
        internal static string TabTaskGroups => Get("TabTaskGroups");
        internal static string TabCoreLoad => Get("TabCoreLoad");
    }
}
