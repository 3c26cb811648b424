// Stand-in for the IDE platform: the name of a plug-in (its assembly's simple name).
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    public sealed class PlugInName : IEquatable<PlugInName>
    {
        public PlugInName(string stName)
        {
            Name = stName ?? throw new ArgumentNullException(nameof(stName));
        }

        public string Name { get; }

        public bool Equals(PlugInName other)
        {
            return other != null && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) => Equals(obj as PlugInName);

        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public override string ToString() => Name;
    }
}
