/*
 * Builds a product identity from an installed program's registry entry. The constructor calls
 * Parse, which hands the key to GetProductInfo. GetProductInfo splits the DisplayName value into
 * an application name and a dotted version. The parsed version fills Generation, PatchVersion and
 * ReleaseVersion, and the name plus major.minor becomes ProductName. Comparisons order first by
 * ProductName ignoring case, then by Generation, then by VersionAnnotation, and each Equals
 * overload means "compares as zero".
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RalraVan.Interface;

namespace RalraVan
{
    public sealed class DefaultProductId : IProductId
    {
        #region Public Vars

        public Version Generation { get; set; }

        public string ProductName { get; set; }

        public int PatchVersion { get; set; }

        public string VersionAnnotation { get; set; }

        public string ReleaseVersion { get; set; }

        public string InstallLocation { get; set; }

        #endregion

        #region Constuctor

        public DefaultProductId(IRegistryKey key)
        {
            Parse(key);
        }

        #endregion

        #region Public Methods

        public void Parse(IRegistryKey key)
        {
            // Set before the null check, so even a rejected key leaves the annotation at
            // "Release".
            VersionAnnotation = "Release";

            if (key == null)
            {
                throw new ArgumentNullException("Key");
            }

            GetProductInfo(key);
        }

        /// <summary>
        /// The product name and the full version, for example "AX 2.3.4".
        /// </summary>
        public string ProductIdString() => Generation == null ? ProductName : $"{ProductName}.{PatchVersion}";

        /// <summary>
        /// A nonzero name-and-generation result decides the order; only ties fall through to the
        /// annotation comparison.
        /// </summary>
        public int CompareTo(IProductId other) => CompareTo((IProductKey)other) != 0 ? CompareTo((IProductKey)other) : CompareTo((IProductVersion)other);

        public int CompareTo(IProductKey other)
        {
            if (other == null)
                return 1;
            int result = string.Compare(ProductName, other.ProductName, StringComparison.OrdinalIgnoreCase);
            // Comparer<Version>.Default puts a null Generation before any non-null one, so entries
            // whose DisplayName did not parse sort first among equal names.
            return result != 0 ? result : Comparer<Version>.Default.Compare(Generation, other.Generation);
        }

        public int CompareTo(IProductVersion other) => other == null ? 1 : string.Compare(VersionAnnotation, other.VersionAnnotation, StringComparison.OrdinalIgnoreCase);

        public bool Equals(IProductId other) => other != null && CompareTo(other) == 0;

        public bool Equals(IProductKey other) => other != null && CompareTo(other) == 0;

        public bool Equals(IProductVersion other) => other != null && CompareTo(other) == 0;

        #endregion

        #region Private Methods

        public void GetProductInfo(IRegistryKey key)
        {
            var displayName = key["DisplayName"];
            if (displayName == null)
            {
                throw new ArgumentNullException("DisplayName");
            }

            // Example: "Tool 2.3.4" gives AppName "Tool" and Version "2.3.4"; the name may contain
            // no whitespace and the version must have two to four numeric parts.
            var displayNameMatcher = new Regex(@"^(?<AppName>[^\s]+)\s(?<Version>\d+(\.\d+){1,3})$");
            var match = displayNameMatcher.Match(displayName);

            // When the pattern does not match, the group value is empty, TryParse fails and the
            // method returns with Generation, ProductName and InstallLocation left as they were.
            if (!Version.TryParse(match.Groups["Version"].Value, out var version))
            {
                return;
            }

            Generation = version;
            // For "2.3.4", PatchVersion is 4 and ReleaseVersion "2.3", so ProductName becomes
            // "Tool 2.3"; a two-part version leaves Build, and so PatchVersion, at -1.
            PatchVersion = Generation.Build;
            ReleaseVersion = $"{Generation.Major}.{Generation.Minor}";
            ProductName = match.Groups["AppName"].Value + " " + ReleaseVersion;
            InstallLocation = key["InstallLocation"];
        }

        #endregion
    }
}
