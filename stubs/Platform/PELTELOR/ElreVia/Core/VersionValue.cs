// Stand-in for the IDE platform: a version stored as a value of an object (the project information's "Version").
using System;
using PELTELOR.ElreVia.Core.Objects;
namespace PELTELOR.ElreVia.Core
{
    public class VersionValue : IVersion, IComparable
    {
        [DefaultSerialization("Version")]
        private string _stVersion;

        private VersionValue()
        {
        }

        public VersionValue(Version version)
        {
            _stVersion = (version ?? throw new ArgumentNullException(nameof(version))).ToString();
        }

        /// <summary>Reads "1.2.3.4" (two to four numbers).</summary>
        public static VersionValue Parse(string stText) => new VersionValue(Version.Parse(stText.Trim()));

        public Version ToVersion() => Version.Parse(_stVersion);

        public int CompareTo(object obj) => ToVersion().CompareTo((obj as IVersion)?.ToVersion());

        public override bool Equals(object obj) => obj is IVersion other && ToVersion().Equals(other.ToVersion());

        public override int GetHashCode() => ToVersion().GetHashCode();

        public override string ToString() => _stVersion;
    }
}
