using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.LibManEditor;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Equality by URL and library type only. It is used to drop duplicate download entries when
    /// several providers or servers yield the same address.
    /// </summary>
    internal class LibraryDownloadInfoComparer : IEqualityComparer<ILibraryDownloadInfo>
    {
        #region IEqualityComparer<ILibraryDownloadInfo> Members

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(ILibraryDownloadInfo x, ILibraryDownloadInfo y)
        {
            // Both arguments and their DownloadUrl are read without null checks. The callers here
            // remove null entries and null URLs before Distinct runs.
            return x.DownloadUrl.Equals(y.DownloadUrl) && x.LibraryType == y.LibraryType;
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        /// <exception cref="T:System.ArgumentNullException">The type of <paramref name="obj"/> is a reference type and <paramref name="obj"/> is null.</exception>
        public int GetHashCode(ILibraryDownloadInfo obj)
        {
            // Built from the same two parts as Equals, so entries that compare equal always give
            // equal hashes.
            return obj.DownloadUrl.GetHashCode() ^ obj.LibraryType.GetHashCode();
        }

        #endregion
    }
}
