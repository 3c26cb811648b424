/*
 * Loads the security manager's localized strings by name from its embedded resource table,
 * creating the ResourceManager on first use. Each property does a fresh lookup under Culture,
 * which means the current UI culture when null; an unknown name yields null.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.SecurityManager
{
    /// <summary>The strings of the security manager (Resources.resx).</summary>
    internal static class Resources
    {
        private static ResourceManager s_resourceManager;

        /// <summary>
        /// The base name must match the embedded resource's full name in this assembly, or lookups
        /// fail with MissingManifestResourceException.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.SecurityManager.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Set it to force one language for all these strings; left null, lookups follow the
        /// thread's UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

        internal static string Generic_Thumbprint => Get("Generic_Thumbprint");
        internal static string Prompt_TlsComm_PlcCertExpired => Get("Prompt_TlsComm_PlcCertExpired");
        internal static string Error_TlsComm_PlcCertExpired => Get("Error_TlsComm_PlcCertExpired");
        internal static string Error_TlsComm_CertWrongKeyUsage => Get("Error_TlsComm_CertWrongKeyUsage");
        internal static string Error_TlsComm_CertWrongPlcName => Get("Error_TlsComm_CertWrongPlcName");
        internal static string Prompt_UntrustedServerCert => Get("Prompt_UntrustedServerCert");
        internal static string Prompt_UntrustedServerCert_InstallDirectly => Get("Prompt_UntrustedServerCert_InstallDirectly");
        internal static string Error_InvalidSslStream => Get("Error_InvalidSslStream");
        internal static string NoCertificate => Get("NoCertificate");
        internal static string CertificateNotValidAt => Get("CertificateNotValidAt");
        internal static string CertificateNotForSigning => Get("CertificateNotForSigning");
        internal static string CertificateWithoutPrivateKey => Get("CertificateWithoutPrivateKey");
    }
}
