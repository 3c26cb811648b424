// Stand-in for the IDE platform: small helpers of the platform's utilities.
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public static class Helpers
    {
        /// <summary>Whether the two strings are equal, ignoring case.</summary>
        public static bool StrEqCI(string st1, string st2) => string.Equals(st1, st2, StringComparison.OrdinalIgnoreCase);
    }
}
