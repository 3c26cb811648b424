// Stand-in for the IDE platform: makes one instance of each plug-in class that serves a type.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface IMultipleInstancesProvider<T>
    {
        IEnumerable<T> Create();
    }
}
