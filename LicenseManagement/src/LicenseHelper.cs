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

        public static string GetTemporaryAbsoluteFilename(string stFileName) => Path.Combine(Path.GetTempPath(), stFileName);
    }
}
