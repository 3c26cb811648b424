// Stand-in for the IDE platform: hands out the shared instances (system instances) of a type.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface ISharedMultipleInstancesProvider<T>
    {
        IEnumerable<T> Value { get; }
    }
}
