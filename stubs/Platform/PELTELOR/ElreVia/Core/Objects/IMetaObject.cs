// Stand-in for the IDE platform: an object of a project with its content (and its description).
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMetaObject : IMetaObjectStub, IObjectHandle
    {
        new IObject Object { get; }

        /// <summary>A copy of the meta object (the stand-in's copy shares the object).</summary>
        object Clone();

        /// <summary>Whether it was got to be modified (all are, here).</summary>
        bool IsToModify { get; }

        IObjectProperty[] Properties { get; }

        /// <summary>Adds a property; one of the same type GUID is replaced.</summary>
        void AddProperty(IObjectProperty property);

        void RemoveProperty(System.Guid propertyTypeGuid);
    }
}
