/*
 * Gathers download locations for a library from each provider in
 * APEnvironment.LibraryDownloadUrlProviders, reached through one lazily created instance. A
 * provider that returns null is skipped. Null entries and entries without a URL are then dropped,
 * and duplicates by URL and library type are removed.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManObject
{
    public class LibraryDownloadUrlProvider
    {
        private static LibraryDownloadUrlProvider _instance;
        
        private LibraryDownloadUrlProvider()
        {
        }

        public static LibraryDownloadUrlProvider Singleton
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LibraryDownloadUrlProvider();
                }

                return _instance;
            }
        }
        
        /// <summary>
        /// Results keep the order of the providers, and Distinct keeps the first occurrence, so
        /// among duplicates the earlier provider's entry wins.
        /// </summary>
        public ILibraryDownloadInfo[] GetDownloadUrls(string stTitle, string stVersion, string stVendor)
        {
            LList<ILibraryDownloadInfo> downloadUrls = new LList<ILibraryDownloadInfo>();

            foreach (ILibraryDownloadUrlProvider provider in APEnvironment.LibraryDownloadUrlProviders)
            {
                ILibraryDownloadInfo[] downloadInfo = provider.GetDownloadUrls(stTitle, stVersion, stVendor);
                if (downloadInfo != null)
                {
                    downloadUrls.AddRange(downloadInfo);
                }
            }
            // Remove possible null and empty entries
            downloadUrls.RemoveAll(x => x == null);
            // This must run after the null filter, because it dereferences every entry.
            downloadUrls.RemoveAll(x => x.DownloadUrl == null);

            // Remove duplicate entries
            return downloadUrls.Distinct(new LibraryDownloadInfoComparer()).ToArray();
        }
    }
}
