using System;
using PELTELOR.ElreVia.LibManEditor;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// A URL paired with a library type. LibraryDownloadInfoComparer treats two instances as the
    /// same download when both values match.
    /// </summary>
    public class LibraryDownloadInfo : ILibraryDownloadInfo
    {
        private Uri _downloadUrl;
        private LibraryType _libraryType;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PELTELOR.ElreVia.LibManObject.LibraryDownloadInfo"/> class.
        /// </summary>
        /// <param name="downloadUrl">The Url from which the library can be downloaded.</param>
        /// <param name="libraryType">The type of the library to download e.g. a PLCOpenXml library.</param>
        public LibraryDownloadInfo(Uri downloadUrl, LibraryType libraryType)
        {
            // A null URL is accepted here. LibraryDownloadUrlProvider later drops entries whose
            // DownloadUrl is null.
            _downloadUrl = downloadUrl;
            _libraryType = libraryType;
        }

        /// <summary>
        /// The Url from which the library can be downloaded.
        /// </summary>
        public Uri DownloadUrl
        {
            get { return _downloadUrl; }
        }

        /// <summary>
        /// The type of the library to download.
        /// </summary>
        public LibraryType LibraryType
        {
            get { return _libraryType; }
        }
    }
}
