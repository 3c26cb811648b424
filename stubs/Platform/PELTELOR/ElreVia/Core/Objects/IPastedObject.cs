// Stand-in for the IDE platform: an object that a paste added to a project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IPastedObject
    {
        Guid ObjectGuid { get; }

        /// <summary>The object that was copied.</summary>
        Guid OldObjectGuid { get; }

        string Name { get; }

        /// <summary>The pasted object.</summary>
        IObject Object { get; }
    }
}
