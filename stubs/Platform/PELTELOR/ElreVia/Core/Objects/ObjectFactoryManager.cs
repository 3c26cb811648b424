// Stand-in for the IDE platform: the object factories of the loaded plug-ins, by their TypeGuid.
using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectFactoryManager : IObjectFactoryManager
    {
        public IObjectFactory GetFactory(Guid factoryGuid) => ComponentManager.Singleton.GetType(factoryGuid) == null ? null : ComponentManager.Singleton.CreateInstance(factoryGuid) as IObjectFactory;
    }
}
