// Stand-in for the IDE platform: the structure (tree of objects) of a project, which tells its changes.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectStructure
    {
        event EventHandler<PSChangedEventArgs> Changed;

        /// <summary>The node of the object; null when the project does not hold it.</summary>
        IPSNode FindNode(Guid objectGuid, bool bRecursive);
    }
}
