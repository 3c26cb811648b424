/*
 * Derives an installation's folders, profile file name and executable name from a
 * DefaultProductId. Location and Name are read once from the product id, and the other members are
 * fixed relative names that DefaultInstallationProvider joins with RootDirectory to check for
 * files on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalraVan.Interface;

namespace RalraVan {
    /// <summary>
    /// One installation found in the registry. Every path is derived from Location and Name. For
    /// example, Location C:\X and Name N give the profile C:\X\ELREVIA\Profiles\N.profile.xml and
    /// the executable C:\X\ELREVIA\Common\BribeLor-AX.exe.
    /// </summary>
    public class DefaultInstallationInfo: IInstallationInfo {
        /// <summary>
        /// Exposes the same DefaultProductId that was passed to the constructor, typed as the
        /// interface.
        /// </summary>
        public IProductId ProductId {
            get {
                return _productId;
            }
        }

        /// <summary>
        /// This is the id supplied by the caller, not a value read from the product id.
        /// </summary>
        public Guid InstallationId {
            get;
        }

        public string Name {
            get;
        }

        public string Location {
            get;
        }


        public string ProfileName {
            get {
                return Name + ".profile.xml";
            }
        }

        public string RootDirectory {
            get {
                return Path.Combine(Location, "ELREVIA");
            }
        }

        /// <summary>
        /// The relative folder and file names are constants; callers combine them with
        /// RootDirectory.
        /// </summary>
        public string RelativeProfilesPath {
            get {
                return "Profiles";
            }
        }

        public string RelativePluginsPath {
            get {
                return "PlugIns";
            }
        }

        public string RelativeCommonPath {
            get {
                return "Common";
            }
        }

        public string ExecutableFileName {
            get {
                return "BribeLor-AX.exe";
            }
        }

        private readonly DefaultProductId _productId;

        /// <summary>
        /// Location and Name are taken from productId once, at construction. A null productId
        /// throws NullReferenceException here.
        /// </summary>
        public DefaultInstallationInfo(DefaultProductId productId, Guid id) {
            this._productId = productId;
            this.Location = productId.InstallLocation;
            this.Name = productId.ProductName;
            this.InstallationId = id;
        }
        public IEnumerable<string> GetProfiles() {
            throw new NotImplementedException();
        }
    }
}
