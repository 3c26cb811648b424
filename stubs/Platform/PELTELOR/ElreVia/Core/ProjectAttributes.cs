// Stand-in for the IDE platform: the attributes a project is opened with.
using System;

namespace PELTELOR.ElreVia.Core
{
    public static class ProjectAttributes
    {
        public static readonly Guid Primary = new Guid("{6B2F0E63-3C1A-4E0B-9D8C-2F41A7C5E901}");

        /// <summary>The project is a library that another project references.</summary>
        public static readonly Guid Library = new Guid("{1E5C8A73-2B4D-4F96-A0E1-7C3D9B6F2A58}");

        public static readonly Guid ReadOnly = new Guid("{8D27F0B4-6A1C-4E53-9F82-4B0E3C7D1A69}");

        /// <summary>The project's objects give their language models to the projects that reference it.</summary>
        public static readonly Guid ProvidesLanguageModel = new Guid("{A3D9C471-5E28-4B6F-8C13-7F0E2B9D4A56}");

        /// <summary>The project is a compiled library (its language model comes from an auxiliary).</summary>
        public static readonly Guid CompiledLibrary = new Guid("{F59B3D28-0C74-4A1E-B6D3-9E8A2F1C7B40}");
    }
}
