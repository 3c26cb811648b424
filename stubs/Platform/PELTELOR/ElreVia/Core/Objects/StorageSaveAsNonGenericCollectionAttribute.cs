// Stand-in for the IDE platform: the storage versions in which a generic collection is stored as a
// non-generic one (the XML archive stand-in stores every collection the same way).
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    public class StorageSaveAsNonGenericCollectionAttribute : Attribute
    {
        /// <summary>In every storage version.</summary>
        public StorageSaveAsNonGenericCollectionAttribute()
            : this(null)
        {
        }

        public StorageSaveAsNonGenericCollectionAttribute(string stVersionRange)
        {
            VersionRange = stVersionRange;
        }

        public string VersionRange { get; }
    }
}
