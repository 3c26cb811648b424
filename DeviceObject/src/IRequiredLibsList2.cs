using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The required libraries of a driver, as a list that a library can be taken out of.</summary>
    [ReleasedInterface]
    public interface IRequiredLibsList2 : IEnumerable<IRequiredLib>
    {
        void RemoveRequiredLib(IRequiredLib library);
    }

    public class RequiredLibsList : List<IRequiredLib>, IRequiredLibsList2
    {
        public RequiredLibsList(IEnumerable<IRequiredLib> libraries) : base(libraries) { }

        public void RemoveRequiredLib(IRequiredLib library) => Remove(library);
    }
}
