using System;
using System.Collections.Generic;

namespace RalraVan.Interface
{
    public interface IInstallationProvider
    {
        /// <summary>
        /// Gets an unique identifier which differentiates this installation provider
        /// from any other installation provider.
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Product type string for this provider.
        /// </summary>
        string ProductType { get; }
        /// <summary>
        /// Key that identifies the customization handled by this provider.
        /// </summary>
        string CustomizationKey { get; }

        /// <summary>
        /// Gets the minimal supported installer version.
        /// </summary>
        Version SupportedInstallerVersion { get; }

        /// <summary>
        /// Add-on channel used when none is given.
        /// </summary>
        string DefaultAddOnChannel { get; }

        /// <summary>
        /// Returns all installations for the local machine.
        /// </summary>
        IEnumerable<IInstallationInfo> GetInstallations();

        /// <summary>
        /// Creates the command line arguments to setup the installation.
        /// </summary>
        /// <param name="setupPath">Path to the setup executable.</param>
        /// <param name="productId">The product id.</param>
        /// <param name="silent">If set to <c>true</c> the setup runs in silent mode.</param>
        /// <param name="isModular">If set to <c>true</c> the installation is modular.</param>
        /// <param name="destinationFolder">The destination folder.</param>
        /// <param name="installationName">Name of the installation.</param>
        /// <param name="logFilePath">The file into which the installer process should write its log file.</param>
        /// <param name="noPackages">If set to <c>true</c> no packages are installed.</param>
        string CreateSetupArguments(string setupPath, IProductId productId, bool silent, bool isModular,
            string destinationFolder, string installationName, string logFilePath, bool noPackages);

        /// <summary>
        /// Creates the arguments for starting the product with the specified startup project.
        /// </summary>
        string CreateStartArguments(IInstallationInfo info, string profile, string projectPath, string proposedArguments);
    }
}
