// Stand-in for the IDE platform: an object in a project's structure.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IPSNode
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        Type ObjectType { get; }

        /// <summary>The node of the parent object, or null at the top.</summary>
        IPSNode ParentNode { get; }

        string GetName(bool bDisplayName);
    }
}
