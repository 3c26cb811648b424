// Stand-in for the IDE platform: the project converter of legacy libraries. A legacy library here is a
// file (extension .lib) in the stand-in's plain project-file archive that holds the library's objects by
// name and no project information (no title, version or company); the converter reads its objects into a
// new library project (each object gets its GUID) whose file is the import's target.
using System;
using System.Collections;
using System.IO;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{5C1E7A94-3B0D-4F28-9E61-A4D2C8B0F713}")]
    public class LegacyLibraryConverterFactory : IProjectConverterFactory
    {
        public ProjectType ProjectType => ProjectType.Library;

        public string FileFilter => "Legacy library (*.lib)|*.lib";

        /// <summary>The objects of the legacy library file by name.</summary>
        internal IDictionary ReadObjects(string stPath)
        {
            using (Stream stream = File.OpenRead(stPath))
            {
                XmlArchiveReader reader = new XmlArchiveReader();
                reader.Initialize(stream);
                return reader.Load() as IDictionary ?? throw new FormatException("'" + stPath + "' is no legacy library: it holds no objects.");
            }
        }
    }
}
