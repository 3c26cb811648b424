/*
 * Builds a managed library from an in-memory project source instead of an installed file. The
 * constructor takes the lib-man object and the project info from the source's root nodes and
 * derives a unique temporary path from the title, version and company. It also records the name of
 * each lib-man item as a dependency. GetProject later creates a read-only library project at that
 * path, importing from the same source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManObject
{
    public class VirtualManagedLibrary : ManagedLibrary, IVirtualManagedLibrary
    {
        /// <summary>
        /// Initializes a new instance of <see cref="VirtualManagedLibrary"/>.
        /// </summary>
        /// <param name="source">The source for initialization.</param>
        public VirtualManagedLibrary(IProjectSource source)
        {
            ILibManObject libManObject = null;
            IProjectInfoObject projectInfo = null;

            // The loop stops once both objects are found; until then a later node of the same kind
            // replaces an earlier one.
            foreach (IProjectSourceNode node in source.RootObjects)
            {
                if (typeof(ILibManObject).IsAssignableFrom(node.ObjectType))
                {
                    libManObject = node.GetObject() as ILibManObject;
                }
                else if (typeof(IProjectInfoObject).IsAssignableFrom(node.ObjectType))
                {
                    projectInfo = node.GetObject() as IProjectInfoObject;
                }

                if (libManObject != null && projectInfo != null)
                {
                    break;
                }
            }

            Debug.Assert(libManObject != null && projectInfo != null);

            // In debug builds the assertion fires first; release builds throw here without a
            // parameter name.
            if (libManObject == null
                || projectInfo == null)
            {
                throw new ArgumentNullException();
            }

            // Title and company become null if the stored value is not a string, whereas version
            // accepts any value through ToString.
            string title = projectInfo.GetValue("Title") as string;
            string company = projectInfo.GetValue("Company") as string;
            string version = projectInfo.GetValue("Version").ToString();

            // A fresh GUID-named temp folder per instance keeps two virtual libraries with the
            // same title apart. The resulting path is temp folder, then title, version and company
            // segments, then Temp.library.
            Path = System.IO.Path.Combine(
                APEnvironment.Engine.TemporaryFileService.GetTempFolder(Guid.NewGuid().ToString()),
                Common.MakeValidIdentifier(title),
                Common.MakeValidIdentifier(version),
                Common.MakeValidIdentifier(company),
                "Temp.library");

            List<string> dependencies = new List<string>();
            // Temp.library is a "1-file managed library" too so it needs to specify all dependencies.
            foreach (ILibManItem item in libManObject)
            {
                dependencies.Add(item.Name);
            }

            _projectInfo = projectInfo;
            _dependencies = dependencies.ToArray();
            ProjectSource = source;
        }

        private IProjectSource ProjectSource { get; }

        public IProject GetProject()
        {
            // Each call creates a new project, with the directory and file name split back out of
            // Path. It is marked as a library that provides a language model and is read-only.
            return APEnvironment.Engine.Projects.CreateProject(
                System.IO.Path.GetDirectoryName(this.Path), // directory
                System.IO.Path.GetFileName(this.Path),      // name
                APEnvironment.ProfileName,                  // profileName
                APEnvironment.Profile,                      // profileGuid
                ProjectSource,             // importFrom
                new Guid[] {
                ProjectAttributes.Library,
                ProjectAttributes.ProvidesLanguageModel,
                ProjectAttributes.ReadOnly });
        }


    }
}
