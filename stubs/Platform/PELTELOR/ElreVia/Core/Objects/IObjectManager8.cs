// Stand-in for the IDE platform: the object manager that tells whether an object is in edit mode.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager8 : IObjectManager6
    {
        bool IsObjectToModify(IMetaObject metaObject);
    }
}
