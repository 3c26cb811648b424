/*
 * Decides which URLs and requests the embedded browser may load. Empty input is rejected. HTTPS on
 * two fixed hosts and plain HTTP to localhost are accepted. A file URL is accepted only when it
 * lies on a fixed drive and the "LocalFileBrowsing" key flag check passes. IsKosherRequest also
 * admits inline data:text/html requests under the same flag check, and otherwise defers to
 * IsKosherUrl.
 */
using CefSharp;
using System;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    internal static class Helper
    {
        #region IsKosherUrl
        // if a webbrowser is embedded, this blocks any url requests of an internal resource handler
        // the intenral resource handler (like a downloader) should test for kosher url explicitly
        internal static bool IsKosherUrl(string stUrl)
        {
            if (String.IsNullOrEmpty(stUrl))
            {
                return false;
            }
            else
            {
                // special handling for the known web pages and localhost only
                if (IsKnownHostUrl(stUrl))
                {
                    return true;
                }

                // is it a local file?
                Uri uri = null;
                // Any exception from parsing the URI or probing the drive counts as a rejection
                // and does not propagate.
                try
                {
                    uri = new Uri(stUrl);
                    if (uri.IsFile && CodeAccessSecurity.AssertCallerHasKeyFlag("LocalFileBrowsing"))
                    {
                        // check for harddrive
                        System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(uri.LocalPath);
                        // A file URL whose drive reports Fixed passes. The same path on a
                        // Removable, Network or CDRom drive falls through to false.
                        if (driveInfo.DriveType == System.IO.DriveType.Fixed)
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return false;
            }
        }

        private static bool IsKnownHostUrl(string stUrl)
        {
            Uri uri;
            // Relative or malformed strings fail here and go on to the file check in IsKosherUrl.
            if (!Uri.TryCreate(stUrl, UriKind.Absolute, out uri))
            {
                return false;
            }
            // Host names are compared case-insensitively, but the scheme must match. So http on
            // the two hosts, or https on localhost, is rejected here.
            if (uri.Scheme == Uri.UriSchemeHttps)
            {
                return String.Equals(uri.Host, "www.vendor.example", StringComparison.OrdinalIgnoreCase)
                    || String.Equals(uri.Host, "store.vendor.example", StringComparison.OrdinalIgnoreCase);
            }
            if (uri.Scheme == Uri.UriSchemeHttp)
            {
                return String.Equals(uri.Host, "localhost", StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
        #endregion

        #region IsKosherRequest

        internal static bool IsKosherRequest(IRequest request)
        {
            if (request != null)
            {
                // allow internal resource handler requests (do we have other browser integration without a resource handler?)
                if (request.Url != null && request.Url.StartsWith("data:text/html,") && CodeAccessSecurity.AssertCallerHasKeyFlag("LocalFileBrowsing"))
                {
                    return true;
                }

                return IsKosherUrl(request.Url);
            }
            return false;
        }
        #endregion
    }
}
