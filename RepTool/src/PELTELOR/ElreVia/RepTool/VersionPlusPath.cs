/*
 * Pairs a version with a path as one immutable, read-only value.
 */
using System;
namespace PELTELOR.ElreVia.RepTool
{
    class VersionPlusPath
    {
        internal readonly Version Version;
        internal readonly string Path;

        internal VersionPlusPath(Version version, string stPath)
        {
            Version = version;
            Path = stPath;
        }
    }
}
