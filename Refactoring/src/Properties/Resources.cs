using System.Drawing;

namespace PELTELOR.ElreVia.Refactoring.Properties
{
    /// <summary>The strings of the refactoring plug-in (Properties/Resources.resx).</summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager s_manager = new System.Resources.ResourceManager("PELTELOR.ElreVia.Refactoring.Properties.Resources", typeof(Resources).Assembly);

        internal static string RefactorRenameCommandName => s_manager.GetString("RefactorRenameCommandName");

        internal static string RefactorRenameCommandDescription => s_manager.GetString("RefactorRenameCommandDescription");

        /// <summary>The command has no icon of its own here.</summary>
        internal static Icon RefactorRename => null;
    }
}
