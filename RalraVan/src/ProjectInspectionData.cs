/*
 * Data classes for a project's inspection entry. The entry holds a profile name and arrays of
 * mandatory types and optional packages, each described by type, plugin and package identifiers,
 * names and versions. XmlSerializer fills them through the public setters, which is why both
 * classes have parameterless constructors.
 */
using System;
namespace RalraVan
{
    public class ProjectInspectionData
    {
        public string ProfileName { get; set; }
        public ProjectInspectionDetail[] MandatoryTypes { get; set; }
        public ProjectInspectionDetail[] OptionalPackages { get; set; }
    }

    /// <summary>
    ///     This class implement a data holder used to parse info about project.
    /// </summary>
    [Serializable]
    public class ProjectInspectionDetail
    {
        #region Private Vars

        private System.Version _owningPluginVersion;

        #endregion

        public ProjectInspectionDetail()
        {
        }

        /// <summary>
        ///     Type guid
        /// </summary>
        public Guid TypeGuid { get; set; }

        /// <summary>
        ///     Owning plugin guid
        /// </summary>
        public Guid OwningPluginGuid { get; set; }

        /// <summary>
        ///     Owning plugin version.
        /// </summary>
        public string OwningPluginVersion
        {
            // If no valid version was ever set, the field is null and reading this property throws
            // NullReferenceException.
            get => _owningPluginVersion.ToString();

            // Invalid text leaves the field null because TryParse assigns null on failure; "1.2.3"
            // is kept as a Version and read back as "1.2.3".
            set => System.Version.TryParse(value, out _owningPluginVersion);
        }

        /// <summary>
        ///     Owning plugin name
        /// </summary>
        public string OwningPluginName { get; set; }

        /// <summary>
        ///     Package guid
        /// </summary>
        public Guid OwningPackageID { get; set; }

        /// <summary>
        ///     Owning package version
        /// </summary>
        public System.Version OwningPackageVersion { get; set; }

        /// <summary>
        ///     Package name
        /// </summary>
        public string OwningPackageName { get; set; }
    }
}
