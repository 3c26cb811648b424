// Stand-in for the IDE platform: a set of values (the values once each).
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Utilities
{
    public class Set<T> : HashSet<T>
    {
    }
}
