/*
 * Builds one candidate download URL for each configured server by appending the vendor, the title
 * and, unless the version is "*", the version as path segments. Every entry is typed
 * LibraryType.LibraryUnit. A server is skipped when it is not a string, is blank, or yields a path
 * that Uri rejects.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// A provider to determine Urls to download PLCOpenXml libraries.
    /// </summary>
    [TypeGuid("{FE95DA4A-04D3-4BB6-AF85-C944731A6836}")]
    public class OurDownloadUrlProvider : ILibraryDownloadUrlProvider
    {
        public ILibraryDownloadInfo[] GetDownloadUrls(String stTitle, String stVersion, String stVendor)
        {
            LList<ILibraryDownloadInfo> downloadUrls = new LList<ILibraryDownloadInfo>();

            System.Collections.ArrayList coll = LibraryDownloadOptionsHelper.LibraryDownloadServers;
            for (int i = 0; i < coll.Count; i++)
            {
                // The as cast yields null for a non-string entry, and the whitespace check then
                // skips it.
                string stServer = coll[i] as string;
                if (!string.IsNullOrWhiteSpace(stServer))
                {
                    string stAbsolutePath;
                    // Don't use VERSION in the path if stVersion is *
                    if (stVersion == "*")
                    {
                        stAbsolutePath = String.Format("{0}/{1}/{2}", stServer.TrimEnd(new char[] { '\\', '/' }), stVendor, stTitle);
                    }
                    else
                    {
                        // Trimming trailing slashes and backslashes leaves exactly one separator:
                        // a server ending in "/", with vendor "V", title "T" and version "1.0",
                        // gives the server without the slash plus "/V/T/1.0".
                        stAbsolutePath = String.Format("{0}/{1}/{2}/{3}", stServer.TrimEnd(new char[] { '\\', '/' }), stVendor, stTitle, stVersion);
                    }
                    // Any exception from the Uri constructor is swallowed, so only that server is
                    // dropped and the loop goes on.
                    try
                    {
                        Uri downloadUrl = new Uri(stAbsolutePath);
                        if (downloadUrl != null)
                        {
                            // we work only with legacy libunits -> default is ok
                            LibraryType type = LibraryType.LibraryUnit;
                            LibraryDownloadInfo info = new LibraryDownloadInfo(downloadUrl, type);
                            downloadUrls.Add(info);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Remove duplicate entries
            return downloadUrls.Distinct(new LibraryDownloadInfoComparer()).ToArray();

        }
    }
}
