using PELTELOR.ElreVia.ScriptDriverProjects;

namespace PELTELOR.ElreVia.ScriptDriverOnline
{
    /// <summary>
    /// What the online script driver reaches: the projects as the scripts see them.
    /// </summary>
    static class ScriptOnline
    {
        internal static ScriptProjects Projects { get; } = new ScriptProjects();
    }
}
