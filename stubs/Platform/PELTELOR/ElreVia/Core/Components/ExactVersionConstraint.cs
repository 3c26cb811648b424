// Stand-in for the IDE platform: a constraint that binds a plug-in to one exact version.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    public class ExactVersionConstraint : VersionConstraint
    {
        public ExactVersionConstraint(Version version)
        {
            Version = version ?? throw new ArgumentNullException(nameof(version));
        }

        public Version Version { get; }
    }
}
