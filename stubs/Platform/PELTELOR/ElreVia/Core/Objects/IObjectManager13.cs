// Stand-in for the IDE platform: the object manager finding objects by the path of their names.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager13 : IObjectManager
    {
        /// <summary>The objects whose names, with those of their parents above them, end with the path.</summary>
        Guid[] GetAllObjects(int nProjectHandle, string[] path);
    }
}
