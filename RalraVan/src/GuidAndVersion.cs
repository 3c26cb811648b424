/*
 * Immutable pair of a Guid and a Version, both fixed at construction.
 */
using System;

namespace RalraVan
{
    public class GuidAndVersion
    {
        public GuidAndVersion(Guid guid, Version version)
        {
            Guid = guid;
            Version = version;
        }

        public Guid Guid { get; }
        public Version Version { get; }
    }
}
