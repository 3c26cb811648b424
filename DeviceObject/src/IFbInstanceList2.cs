using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The function block instances of a required library, as a list that an instance can be taken out of.</summary>
    [ReleasedInterface]
    public interface IFbInstanceList2 : IEnumerable<IFbInstance>
    {
        void RemoveFbInstance(IFbInstance instance);
    }

    internal class FbInstanceList : List<IFbInstance>, IFbInstanceList2
    {
        internal FbInstanceList(IEnumerable<IFbInstance> instances) : base(instances) { }

        public void RemoveFbInstance(IFbInstance instance) => Remove(instance);
    }
}
