// Stand-in for the IDE platform: the storage version from which a class or field is stored.
using System;

namespace PELTELOR.ElreVia.Core
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class StorageVersionAttribute : Attribute
    {
        public StorageVersionAttribute(string stVersion)
        {
            Version = stVersion;
        }

        public string Version { get; }
    }
}
