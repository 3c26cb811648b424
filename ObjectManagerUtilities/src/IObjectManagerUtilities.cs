using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ObjectManagerUtilities
{
    /// <summary>Searches of the objects of a project by type and owner.</summary>
    public interface IObjectManagerUtilities
    {
        /// <summary>The objects below the parent (at any depth) whose type is the given one, in the project's order.</summary>
        List<IMetaObjectStub> GetAllMetaObjectStubs(int nProjectHandle, Type objectType, Guid parentGuid);

        /// <summary>The objects of the type in the whole project.</summary>
        List<IMetaObjectStub> GetAllMetaObjectStubs(int nProjectHandle, Type objectType);

        /// <summary>The object itself or the nearest object above it whose type is the given one; null when none is.</summary>
        IMetaObjectStub FindOwningObject(int nProjectHandle, Guid objectGuid, Type ownerType);
    }
}
