namespace PELTELOR.ElreVia.PackageManagement
{
    /// <summary>
    /// Context for plugin call onPackageImport.
    /// </summary>
    public class PackageImportContext : IPackageImportContext
    {
        /// <summary>
        /// Creates a new instance of the type PackageImportContext.
        /// </summary>
        public PackageImportContext(IPackageInstallationInfo5 installationInfo, ImportStatus status, string stReason = null)
        {
            // The context only carries values; all three are fixed at construction and cannot be
            // changed by the plugin callback.
            InstallationInfo = installationInfo;
            Status = status;
            Reason = stReason;
        }

        #region IPackageImportContext Members

        /// <summary>
        /// Information about the package to be imported.
        /// </summary>
        public IPackageInstallationInfo5 InstallationInfo
        {
            // Set once in the constructor; the callback reads it but cannot replace it.
            get; private set; 
        }

        /// <summary>
        /// Reason for import status <see cref="ImportStatus.Error"/> and <see cref="ImportStatus.Warning"/>.
        /// </summary>
        public string Reason
        {
            get; private set; 
        }

        /// <summary>
        /// The current status of the package import.
        /// Not a valid input for the callback.
        /// </summary>
        public ImportStatus Status
        {
            get; private set; 
        }

        #endregion
    }
}
