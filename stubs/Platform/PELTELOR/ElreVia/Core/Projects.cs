// Stand-in for the IDE platform: the open projects. A project lives in the object manager's memory;
// the attributes that a caller passes are not kept.
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core
{
    internal class Projects : IProjects4
    {
        private readonly List<IProject> _projects = new List<IProject>();
        private int _nNextHandle;

        public IProject PrimaryProject => _projects.FirstOrDefault();

        public event PrimaryProjectSwitchedEventHandler PrimaryProjectSwitched;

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
            OpenProject project = new OpenProject(_nNextHandle++, stLocation, stName);
            ((ObjectManager)SystemInstances.ObjectMgr).AddProject(project.Handle);
            _projects.Add(project);
            if (_projects.Count == 1)
                PrimaryProjectSwitched?.Invoke(null, project);
                AfterPrimaryProjectSwitched?.Invoke(null, project);
            return project;
        }

        public IProject OpenProject(string stPath, Guid[] attributes)
        {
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
            foreach (DictionaryEntry entry in objects)
            {
                if (entry.Value is IObject obj)
                    ((ObjectManager)SystemInstances.ObjectMgr).OnObjectLoaded(project.Handle, SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), obj, entry.Key.ToString(), -1));
            }
            return project;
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
                    PrimaryProjectSwitched?.Invoke(project, PrimaryProject);
                    AfterPrimaryProjectSwitched?.Invoke(project, PrimaryProject);
            }
        }
    }
}
