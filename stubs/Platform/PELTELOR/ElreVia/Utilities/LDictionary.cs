// Stand-in for the IDE platform: a dictionary of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
