// Stand-in for the IDE platform: the attributes a project is opened with (the stand-in does not keep them).
using System;

namespace PELTELOR.ElreVia.Core
{
    public static class ProjectAttributes
    {
        public static readonly Guid Primary = new Guid("{6B2F0E63-3C1A-4E0B-9D8C-2F41A7C5E901}");
    }
}
