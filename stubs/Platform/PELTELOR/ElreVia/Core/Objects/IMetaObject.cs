// Stand-in for the IDE platform: an object of a project with its content.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMetaObject
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        Guid ParentObjectGuid { get; }

        Guid[] SubObjectGuids { get; }

        string Name { get; }

        IObject Object { get; }

        /// <summary>Whether it was got to be modified (all are, here).</summary>
        bool IsToModify { get; }

        IObjectProperty[] Properties { get; }

        IObjectProperty GetProperty(Guid propertyTypeGuid);
    }
}
