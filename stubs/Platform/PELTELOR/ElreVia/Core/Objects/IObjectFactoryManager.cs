// Stand-in for the IDE platform: the object factories of the loaded plug-ins, by their TypeGuid.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectFactoryManager
    {
        /// <summary>A new instance of the factory; null when no loaded factory has the TypeGuid.</summary>
        IObjectFactory GetFactory(Guid factoryGuid);
    }
}
