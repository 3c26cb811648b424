using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.WorkspaceObject
{
    /// <summary>
    /// The workspace object of a project: it keeps the project's options with the project.
    /// </summary>
    [ReleasedInterface]
    public interface IWorkspaceObject : IObject
    {
        /// <summary>The project options as the option storage saves them.</summary>
        byte[] OptionData { get; set; }
    }
}
