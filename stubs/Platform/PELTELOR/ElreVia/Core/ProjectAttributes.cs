// Stand-in for the IDE platform: the attributes a project is opened with (the stand-in does not keep them).
using System;

namespace PELTELOR.ElreVia.Core
{
    public static class ProjectAttributes
    {
        public static readonly Guid Primary = new Guid("{6B2F0E63-3C1A-4E0B-9D8C-2F41A7C5E901}");

        public static readonly Guid ProvidesLanguageModel = new Guid("{A3D9C471-5E28-4B6F-8C13-7F0E2B9D4A56}");
    }
}
