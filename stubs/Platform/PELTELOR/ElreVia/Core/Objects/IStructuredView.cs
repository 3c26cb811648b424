// Stand-in for the IDE platform: a structured view (the tree of a navigator) of a project's objects.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IStructuredView
    {
        /// <summary>The node of the object; null when the project does not hold it.</summary>
        IStructuredViewNode GetNode(Guid objectGuid);
    }
}
