// Stand-in for the IDE platform: the value a stored field takes when an older archive lacks it.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class StorageDefaultValueAttribute : Attribute
    {
        public StorageDefaultValueAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
