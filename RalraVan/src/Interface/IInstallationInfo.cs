using System;
using System.Collections.Generic;

namespace RalraVan.Interface
{
    /// <summary>
    /// A common interface for installation information
    /// </summary>
    public interface IInstallationInfo
    {
        /// <summary>
        /// Gets a <see cref="IProductId"/> related to this instance.
        /// </summary>
        IProductId ProductId { get; }

        /// <summary>
        /// Gets the installation id.
        /// </summary>
        Guid InstallationId { get; }

        /// <summary>
        /// Gets the name of this installation instance.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the profile name for this installation instance.
        /// </summary>
        string ProfileName { get; }

        /// <summary>
        /// Gets the location of this installation instance.
        /// </summary>
        string Location { get; }

        /// <summary>
        /// Gets the RootDirectory for this installation instance.
        /// </summary>
        string RootDirectory { get; }

        /// <summary>
        /// Gets the path relative to the installation directory for the profile folder.
        /// </summary>
        string RelativeProfilesPath { get; }

        /// <summary>
        /// Gets the path relative to the installation directory for the plugin folder.
        /// </summary>
        string RelativePluginsPath { get; }

        /// <summary>
        /// Gets the path relative to the installation directory for the common folder.
        /// </summary>
        string RelativeCommonPath { get; }

        /// <summary>
        /// Gets the relative file name of the main executable.
        /// </summary>
        string ExecutableFileName { get; }

        /// <summary>
        /// Lists the profile names that can be used with this installation.
        /// </summary>
        IEnumerable<string> GetProfiles();
    }
}
