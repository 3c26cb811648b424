using System;
using System.Configuration;
using System.IO;

namespace PELTELOR.ElreVia.LicenseManagement
{
    /// <summary>The licence server to use and the place of temporary licence files.</summary>
    public static class LicenseHelper
    {
        /// <summary>The application setting "LicenseServer"; else the licence server on this machine.</summary>
        public static string DefaultLicenseServer => ConfigurationManager.AppSettings["LicenseServer"] ?? "http://127.0.0.1:8090/";

        /// <summary>The vendor's soft licences and, among them, the licence that marks a patched (protected) runtime; a
        /// container that holds it takes no automatic activation. The values are this build's.</summary>
        public const uint FIRMCODE_3S_SOFTLICENSE = 500001;
        public const uint PATCHPROTECTION_PRODUCTCODE = 9001;

        public static string GetTemporaryAbsoluteFilename(string stFileName) => Path.Combine(Path.GetTempPath(), stFileName);
    }
}
