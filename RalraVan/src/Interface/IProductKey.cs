using System;

namespace RalraVan.Interface
{
    /// <summary>
    /// Identifies a product installation together without its version (also
    /// known as modulename)
    /// </summary>
    /// <remarks>Used as a key if the version doesn't matter (example: versions in Java Plugins)</remarks>
    public interface IProductKey : IComparable<IProductKey>, IEquatable<IProductKey>
    {
        /// <summary>
        /// Gets the generation number. Generation number is the 'family'-number:
        /// 2.3, 3.5, 4.2 etc.
        /// </summary>
        Version Generation { get; }

        /// <summary>
        /// Gets the products name as in the informs "Product Hotpatch Driver".
        /// </summary>
        string ProductName { get; }
    }
}
