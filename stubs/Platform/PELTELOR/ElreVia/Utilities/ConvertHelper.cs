// Stand-in for the IDE platform: conversions of the platform's helper library.
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public static class ConvertHelper
    {
        /// <summary>"a.b.c.d" as one number, one byte a part: (a &lt;&lt; 24) | (b &lt;&lt; 16) | (c &lt;&lt; 8) | d.</summary>
        public static uint ConvertVersionToNumber(string stVersion)
        {
            Version version = new Version(stVersion);
            return (uint)((version.Major << 24) | (version.Minor << 16) | (Math.Max(version.Build, 0) << 8) | Math.Max(version.Revision, 0));
        }
    }
}
