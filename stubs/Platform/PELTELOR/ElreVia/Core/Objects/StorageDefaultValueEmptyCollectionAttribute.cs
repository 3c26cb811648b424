// Stand-in for the IDE platform: a stored collection that takes an empty collection when an older
// archive lacks it.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class StorageDefaultValueEmptyCollectionAttribute : Attribute
    {
    }
}
