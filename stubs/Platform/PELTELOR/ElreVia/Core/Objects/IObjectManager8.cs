// Stand-in for the IDE platform: the object manager with the project's structure and full names.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager8 : IObjectManager6
    {
        bool IsObjectToModify(IMetaObject metaObject);

        IProjectStructure GetProjectStructure(int nProjectHandle);

        /// <summary>The names of the object and of those above it, from the top, joined by dots.</summary>
        string GetFullName(int nProjectHandle, Guid objectGuid);
    }
}
