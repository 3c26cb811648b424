// Stand-in for the IDE platform: the light description of an object of a project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMetaObjectStub
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        /// <summary>Guid.Empty for an object at the top of the project.</summary>
        Guid ParentObjectGuid { get; }

        Guid[] SubObjectGuids { get; }

        string Name { get; }

        /// <summary>The class of the object's content.</summary>
        Type ObjectType { get; }

        /// <summary>The classes of the objects embedded in the object's content (none here).</summary>
        Type[] EmbeddedObjectTypes { get; }

        /// <summary>Whether the object keeps its children in an order of its own (else they are sorted).</summary>
        bool OrderedSubObjects { get; }

        /// <summary>The position among the siblings.</summary>
        int Index { get; }

        IObjectProperty[] Properties { get; }

        IObjectProperty GetProperty(Guid propertyTypeGuid);
    }
}
