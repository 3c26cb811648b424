using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.LibManEditor;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// A library to download, identified by title, version and company. Equality ignores letter
    /// case in all three.
    /// </summary>
    [TypeGuid("{7C59A01C-A219-42E8-A516-16D73BA35E8A}")]
    public class LibraryDownloadItem : ILibraryDownloadItem
    {
        public String Title { get; set; }

        /// <summary>
        /// Version of the library
        /// </summary>
        public String Version { get; set; }

        public String Company { get; set; }

        /// <summary>
        /// Possible ways to download the library
        /// </summary>
        public ILibraryDownloadInfo[] DownloadInfo
        {
            // Computed on every read by asking all registered providers, so it follows the current
            // server options and returns a new array each time.
            get { return LibraryDownloadUrlProvider.Singleton.GetDownloadUrls(Title, Version, Company); }
        }

        private ELibraryDownloadState _downloadState;
        public ELibraryDownloadState DownloadState
        {
            get { return _downloadState; }
            set
            {
                // The event only fires on an actual change; assigning the current state again
                // stays silent.
                if (value != _downloadState)
                {
                    _downloadState = value;
                    OnDownloadStateChanged(EventArgs.Empty);
                }
            }
        }

        public event EventHandler DownloadStateChanged;

        public IManagedLibrary Library { get; set; }

        public IManagedLibraryRepository Repository { get; set; }

        protected virtual void OnDownloadStateChanged(EventArgs e)
        {
            if (DownloadStateChanged != null)
            {
                DownloadStateChanged(this, e);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            ILibraryDownloadItem dlItem = obj as ILibraryDownloadItem;

            if (dlItem == null)
            {
                return false;
            }

            // Ordinal comparison ignoring case. Two items with null in the same field still count
            // as equal, since String.Equals treats two nulls as equal.
            return String.Equals(Title, dlItem.Title, StringComparison.OrdinalIgnoreCase) && String.Equals(Version, dlItem.Version, StringComparison.OrdinalIgnoreCase) && String.Equals(Company, dlItem.Company, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return string.Format("{0}, {1} ({2})", Title, Version, Company);
        }
    }
}
