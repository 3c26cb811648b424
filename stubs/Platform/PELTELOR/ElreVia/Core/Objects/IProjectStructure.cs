// Stand-in for the IDE platform: the tree of the objects of a project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectStructure
    {
        /// <summary>The node of the object; null when the project does not hold it.</summary>
        IPSNode FindNode(Guid objectGuid, bool bRecursive);
    }
}
