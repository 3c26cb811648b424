// Stand-in for the IDE platform: the open projects. A project lives in the object manager's memory;
// the first one, or one made with the attribute Primary, is the primary project (the one before stays
// open); the other attributes that a caller passes are not kept.
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core
{
    /// <summary>
    /// Keeps the open projects in a list whose first entry is the primary project, and hands out
    /// handles from a counter that only rises. CreateProject refuses a blank name or a name already
    /// open (case ignored) and registers the handle with the object manager. It puts the project
    /// first only when it carries Primary and another project is open. It raises the before, main
    /// and after switch events whenever the first entry changes, as Remove also does when it drops
    /// the primary. OpenProject reads a file that starts with "PK" as a zip of .meta/.object pairs
    /// and .auxiliary entries, adding objects in passes so parents come first and throwing when a
    /// pass adds none. Any other file must load as a dictionary of objects, which AddObjects adds
    /// under the root, as it also does for ImportProject's converted objects.
    /// </summary>
    internal class Projects : IProjects4
    {
        private readonly List<IProject> _projects = new List<IProject>();
        private int _nNextHandle;

        public IProject PrimaryProject => _projects.FirstOrDefault();

        public event PrimaryProjectSwitchedEventHandler PrimaryProjectSwitched;

        public event PrimaryProjectSwitchedEventHandler BeforePrimaryProjectSwitched;

        private void Switched(IProject oldProject, IProject newProject)
        {
            BeforePrimaryProjectSwitched?.Invoke(oldProject, newProject);
            PrimaryProjectSwitched?.Invoke(oldProject, newProject);
            AfterPrimaryProjectSwitched?.Invoke(oldProject, newProject);
        }

        public event PrimaryProjectSwitchedEventHandler AfterPrimaryProjectSwitched;

        IProject[] IProjects.Projects => _projects.ToArray();

        public IProject GetProjectByHandle(int nHandle)
        {
            return _projects.FirstOrDefault(p => p.Handle == nHandle);
        }

        public IProject CreateProject(string stLocation, string stName, params Guid[] attributes)
        {
            if (string.IsNullOrWhiteSpace(stName))
                throw new ArgumentException("A project needs a name.");
            if (_projects.Any(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("A project named '" + stName + "' is open already.");
            OpenProject project = new OpenProject(_nNextHandle++, stLocation, stName, attributes);
            ((ObjectManager)SystemInstances.ObjectMgr).AddProject(project.Handle);
            IProject old = PrimaryProject;
            if (old != null && attributes != null && attributes.Contains(ProjectAttributes.Primary))
                _projects.Insert(0, project);
            else
                _projects.Add(project);
            if (PrimaryProject == project)
                Switched(old, project);
            return project;
        }

        public IProject CreateProject(string stLocation, string stName, string stProfileName, Components.Profile profile, IProjectSource importFrom, Guid[] attributes)
        {
            IProject project = CreateProject(stLocation, stName, attributes);
            if (importFrom != null)
                foreach (IProjectSourceNode node in importFrom.RootObjects)
                    SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), node.GetObject(), node.ObjectType.Name, -1);
            return project;
        }

        /// <summary>
        /// Converts the file through the converter of that factory into a project whose file is the target
        /// (written when the project is saved).
        /// </summary>
        public IProject ImportProject(string stPath, string stTargetPath, Guid converterFactoryGuid, Guid[] attributes)
        {
            LegacyLibraryConverterFactory converter = SystemInstances.ObjectMgr.ProjectConverterFactoryManager.Factories
                .FirstOrDefault(f => Components.TypeGuidAttribute.FromObject(f).Guid == converterFactoryGuid) as LegacyLibraryConverterFactory;
            if (converter == null)
                throw new NotSupportedException("No project converter " + converterFactoryGuid.ToString("B") + " is installed to open '" + stPath + "'.");
            IDictionary objects = converter.ReadObjects(stPath);
            OpenProject project = (OpenProject)CreateProject(Path.GetDirectoryName(Path.GetFullPath(stTargetPath)), Path.GetFileNameWithoutExtension(stTargetPath), attributes);
            project.File = Path.GetFullPath(stTargetPath);
            AddObjects(project, objects);
            return project;
        }

        private static object ReadArchive(Stream stream)
        {
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(stream);
            return reader.Load();
        }

        /// <summary>Opens a compiled library: its objects, parents first, and its auxiliaries.</summary>
        private IProject OpenZip(string stPath, Guid[] attributes)
        {
            IProject project = CreateProject(Path.GetDirectoryName(Path.GetFullPath(stPath)), Path.GetFileNameWithoutExtension(stPath), attributes);
            ObjectManager om = (ObjectManager)SystemInstances.ObjectMgr;
            using (ZipArchive zip = ZipFile.OpenRead(stPath))
            {
                List<KeyValuePair<IMetaObject, IObject>> objects = new List<KeyValuePair<IMetaObject, IObject>>();
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    if (entry.Name.EndsWith(".meta", StringComparison.OrdinalIgnoreCase))
                    {
                        ZipArchiveEntry objectEntry = zip.GetEntry(entry.FullName.Substring(0, entry.FullName.Length - 5) + ".object");
                        if (objectEntry == null)
                            continue;
                        using (Stream meta = entry.Open())
                        using (Stream obj = objectEntry.Open())
                            objects.Add(new KeyValuePair<IMetaObject, IObject>((IMetaObject)ReadArchive(meta), (IObject)ReadArchive(obj)));
                    }
                    else if (entry.Name.EndsWith(".auxiliary", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Stream aux = entry.Open())
                        using (MemoryStream content = new MemoryStream())
                        {
                            aux.CopyTo(content);
                            om.SetAuxiliaryFileEntry(project.Handle, entry.Name.Substring(0, entry.Name.Length - ".auxiliary".Length), content.ToArray());
                        }
                    }
                }
                while (objects.Count > 0)
                {
                    int nBefore = objects.Count;
                    foreach (KeyValuePair<IMetaObject, IObject> entry in objects.ToList())
                    {
                        if (entry.Key.ParentObjectGuid != Guid.Empty && !om.ExistsObject(project.Handle, entry.Key.ParentObjectGuid))
                            continue;
                        om.OnObjectLoaded(project.Handle, om.AddObject(project.Handle, entry.Key.ParentObjectGuid, entry.Key.ObjectGuid, entry.Value, entry.Key.Name, -1));
                        objects.Remove(entry);
                    }
                    if (objects.Count == nBefore)
                        throw new FormatException("'" + stPath + "' holds objects whose parents it lacks.");
                }
            }
            return project;
        }

        public IProject OpenProject(string stPath, Guid[] attributes)
        {
            using (Stream start = File.OpenRead(stPath))
                if (start.ReadByte() == 'P' && start.ReadByte() == 'K')
                    return OpenZip(stPath, attributes);
            IDictionary objects;
            using (Stream stream = File.OpenRead(stPath))
            {
                XmlArchiveReader reader = new XmlArchiveReader();
                reader.Initialize(stream);
                objects = reader.Load() as IDictionary;
            }
            if (objects == null)
                throw new FormatException("'" + stPath + "' holds no objects of a project.");
            IProject project = CreateProject(Path.GetDirectoryName(Path.GetFullPath(stPath)), Path.GetFileNameWithoutExtension(stPath), attributes);
            AddObjects(project, objects);
            return project;
        }

        private static void AddObjects(IProject project, IDictionary objects)
        {
            foreach (DictionaryEntry entry in objects)
            {
                // "NAME|{GUID}" gives the object that GUID (the project information's is fixed).
                string[] key = entry.Key.ToString().Split('|');
                if (entry.Value is IObject obj)
                    ((ObjectManager)SystemInstances.ObjectMgr).OnObjectLoaded(project.Handle, SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, key.Length > 1 ? new Guid(key[1]) : Guid.NewGuid(), obj, key[0], -1));
            }
        }

        public IProject OpenProject(string stPath, bool bInteractive, Guid[] attributes)
        {
            return OpenProject(stPath, attributes);
        }

        internal void Remove(IProject project)
        {
            bool bPrimary = project == PrimaryProject;
            if (_projects.Remove(project))
            {
                ((ObjectManager)SystemInstances.ObjectMgr).RemoveProject(project.Handle);
                if (bPrimary)
                    Switched(project, PrimaryProject);
            }
        }
    }
}
