// Stand-in for the IDE platform: comparisons of strings.
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public static class StringExtensions
    {
        /// <summary>Whether the strings are equal, case ignored.</summary>
        public static bool StrEqIC(this string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
