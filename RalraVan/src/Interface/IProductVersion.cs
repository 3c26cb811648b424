using System;

namespace RalraVan.Interface
{
    /// <summary>
    /// A version that can be compared and tested for equality.
    /// </summary>
    public interface IProductVersion : IComparable<IProductVersion>, IEquatable<IProductVersion>
    {
        /// <summary>
        /// Gets the version number as a string (including versionsannotation).
        /// </summary>
        string VersionAnnotation { get; }
    }
}
