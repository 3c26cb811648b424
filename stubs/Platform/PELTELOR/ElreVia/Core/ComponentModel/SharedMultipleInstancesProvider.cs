// Stand-in for the IDE platform: the provider that the component model injects for the shared instances of a type.
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    internal class SharedMultipleInstancesProvider<T> : ISharedMultipleInstancesProvider<T>
    {
        /// <summary>The system instances that are a T (none: empty).</summary>
        public IEnumerable<T> Value => ComponentManager.Singleton.SystemInstanceObjects.OfType<T>().ToList();
    }
}
