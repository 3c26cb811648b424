using System;

namespace RalraVan.Interface
{
    /// <summary>
    /// Identifies a product installation together with its version (also
    /// known as modulename)
    /// </summary>
    public interface IProductId : IProductKey, IProductVersion, IComparable<IProductId>, IEquatable<IProductId>
    {
        /// <summary>
        /// Gets the uninstallkey as a string
        /// </summary>
        string ProductIdString();
    }
}
