// Stand-in for the IDE platform: the object manager. Keeps the objects of each project in memory, as
// a tree below the project, and raises the object events. Nothing is written to disk. Each project
// also holds its workspace object, outside the tree.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{3C1E0F0A-6B2D-4A47-9E51-2F8D7C4B5A10}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Objects.IObjectManager")]
    public class ObjectManager : IObjectManager, IObjectManager2, IObjectManager6, IObjectManager8, IObjectManager13
    {
        private readonly Dictionary<int, Dictionary<Guid, MetaObject>> _projects = new Dictionary<int, Dictionary<Guid, MetaObject>>();
        private readonly Dictionary<int, List<Guid>> _topObjects = new Dictionary<int, List<Guid>>();
        private readonly Dictionary<int, UndoManager> _undoManagers = new Dictionary<int, UndoManager>();

        public event ObjectAddingEventHandler ObjectAdding;

        public event ObjectEventHandler ObjectAdded;

        public event ObjectEventHandler ObjectLoaded;

        /// <summary>Tells that an object came into the project from a project file.</summary>
        internal void OnObjectLoaded(int nProjectHandle, Guid objectGuid)
        {
            ObjectLoaded?.Invoke(this, new ObjectEventArgs(nProjectHandle, objectGuid));
        }

        public event ObjectModifiedEventHandler ObjectModified;

        public event ObjectCancelEventHandler ObjectRemoving;

        public event ObjectRemovedEventHandler ObjectRemoved;

        public event ObjectRenamedEventHandler ObjectRenamed;

        /// <summary>The object GUID of each project's workspace object (the project's options), in no project tree.</summary>
        public static readonly Guid WorkspaceObjectGuid = new Guid("{0B9E4D27-C6A1-4F38-9E52-7D3A1C8F6B05}");

        /// <summary>The type of the workspace object, where a plug-in provides it.</summary>
        private static readonly Guid WorkspaceObjectType = new Guid("{F7C2A6D4-3B58-4E19-8D07-6A1E5C9B2F43}");

        public IUndoManager GetUndoManager(int nProjectHandle)
        {
            if (!_projects.ContainsKey(nProjectHandle))
                throw new ArgumentException("No open project has the handle " + nProjectHandle + ".");
            UndoManager undo;
            if (!_undoManagers.TryGetValue(nProjectHandle, out undo))
                _undoManagers[nProjectHandle] = undo = new UndoManager();
            return undo;
        }

        internal void AddProject(int nProjectHandle)
        {
            _projects[nProjectHandle] = new Dictionary<Guid, MetaObject>();
            _topObjects[nProjectHandle] = new List<Guid>();
            if (ComponentManager.Singleton.GetType(WorkspaceObjectType) != null)
            {
                IObject workspace = ComponentManager.Singleton.CreateInstance<IObject>(WorkspaceObjectType);
                MetaObject mo = new MetaObject(nProjectHandle, Guid.Empty, WorkspaceObjectGuid, workspace, "Workspace");
                _projects[nProjectHandle][WorkspaceObjectGuid] = mo;
                workspace.MetaObject = mo;
            }
        }

        internal void RemoveProject(int nProjectHandle)
        {
            _projects.Remove(nProjectHandle);
            _topObjects.Remove(nProjectHandle);
            _auxiliaries.Remove(nProjectHandle);
            _structures.Remove(nProjectHandle);
            _undoManagers.Remove(nProjectHandle);
            _views.Remove(nProjectHandle);
            _lastChanges.Remove(nProjectHandle);
        }

        private readonly Dictionary<int, Dictionary<string, byte[]>> _auxiliaries = new Dictionary<int, Dictionary<string, byte[]>>();
        private readonly Dictionary<int, ProjectStructure> _structures = new Dictionary<int, ProjectStructure>();

        /// <summary>Keeps an auxiliary of a project (a compiled library's), by name.</summary>
        internal void SetAuxiliaryFileEntry(int nProjectHandle, string stName, byte[] content)
        {
            Dictionary<string, byte[]> entries;
            if (!_auxiliaries.TryGetValue(nProjectHandle, out entries))
                _auxiliaries[nProjectHandle] = entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            entries[stName] = content;
        }

        public bool ExistsAuxiliaryFileEntry(int nProjectHandle, string stName)
        {
            Dictionary<string, byte[]> entries;
            return _auxiliaries.TryGetValue(nProjectHandle, out entries) && entries.ContainsKey(stName);
        }

        public string[] GetAuxiliaryFileEntries(int nProjectHandle)
        {
            Dictionary<string, byte[]> entries;
            return _auxiliaries.TryGetValue(nProjectHandle, out entries) ? entries.Keys.ToArray() : new string[0];
        }

        public void PutAuxiliaryFileEntry(int nProjectHandle, string stName, System.IO.Stream stream)
        {
            if (stream == null)
            {
                Dictionary<string, byte[]> entries;
                if (_auxiliaries.TryGetValue(nProjectHandle, out entries))
                    entries.Remove(stName);
                return;
            }
            System.IO.MemoryStream content = new System.IO.MemoryStream();
            stream.CopyTo(content);
            SetAuxiliaryFileEntry(nProjectHandle, stName, content.ToArray());
        }

        public void GetAuxiliaryFileEntry(int nProjectHandle, string stName, System.IO.Stream stream)
        {
            if (!ExistsAuxiliaryFileEntry(nProjectHandle, stName))
                throw new ArgumentException("The project has no auxiliary '" + stName + "'.");
            byte[] content = _auxiliaries[nProjectHandle][stName];
            stream.Write(content, 0, content.Length);
        }

        public ISharedDataStorage GetSharedDataStorage(int nProjectHandle) => null;

        public bool IsLoadProjectFinished(int nProjectHandle, out int nHandle)
        {
            nHandle = -1;
            return true;
        }

        public bool ExistsProject(int nProjectHandle) => _projects.ContainsKey(nProjectHandle);

        public string GetFullName(int nProjectHandle, Guid objectGuid)
        {
            List<string> names = new List<string>();
            for (Guid guid = objectGuid; guid != Guid.Empty; guid = Get(nProjectHandle, guid).ParentObjectGuid)
                names.Insert(0, Get(nProjectHandle, guid).Name);
            return string.Join(".", names);
        }

        public IProjectStructure GetProjectStructure(int nProjectHandle) => Structure(nProjectHandle);

        private ProjectStructure Structure(int nProjectHandle)
        {
            ProjectStructure structure;
            if (!_structures.TryGetValue(nProjectHandle, out structure))
                _structures[nProjectHandle] = structure = new ProjectStructure { Find = guid => Node(nProjectHandle, guid) };
            return structure;
        }

        private IPSNode Node(int nProjectHandle, Guid objectGuid)
        {
            MetaObject mo;
            if (objectGuid == Guid.Empty || !Objects(nProjectHandle).TryGetValue(objectGuid, out mo))
                return null;
            return new PSNode(nProjectHandle, objectGuid, mo.ObjectType, Node(nProjectHandle, mo.ParentObjectGuid));
        }

        private Dictionary<Guid, MetaObject> Objects(int nProjectHandle)
        {
            Dictionary<Guid, MetaObject> objects;
            if (!_projects.TryGetValue(nProjectHandle, out objects))
                throw new ArgumentException("No open project has the handle " + nProjectHandle + ".");
            return objects;
        }

        private MetaObject Get(int nProjectHandle, Guid objectGuid)
        {
            MetaObject mo;
            if (!Objects(nProjectHandle).TryGetValue(objectGuid, out mo))
                throw new ArgumentException("The project has no object " + objectGuid.ToString("B") + ".");
            return mo;
        }

        public Guid AddObject(int nProjectHandle, Guid parentGuid, Guid objectGuid, IObject obj, string stName, int nIndex)
        {
            if (obj == null)
                throw new ArgumentNullException(nameof(obj));
            Dictionary<Guid, MetaObject> objects = Objects(nProjectHandle);
            if (objects.ContainsKey(objectGuid))
                throw new ArgumentException("The project already has an object " + objectGuid.ToString("B") + ".");
            ObjectAddingEventArgs adding = new ObjectAddingEventArgs(nProjectHandle, parentGuid, obj);
            ObjectAdding?.Invoke(this, adding);
            if (adding.CancelReason != null)
                throw adding.CancelReason;
            List<Guid> siblings = parentGuid == Guid.Empty ? _topObjects[nProjectHandle] : Get(nProjectHandle, parentGuid).SubObjects;
            MetaObject mo = new MetaObject(nProjectHandle, parentGuid, objectGuid, obj, stName);
            objects[objectGuid] = mo;
            siblings.Insert(nIndex < 0 || nIndex > siblings.Count ? siblings.Count : nIndex, objectGuid);
            obj.MetaObject = mo;
            Changed(nProjectHandle);
            ObjectAdded?.Invoke(this, new ObjectAddedEventArgs(nProjectHandle, objectGuid, -1));
            Structure(nProjectHandle).Raise(new PSChange(PSChangeAction.AddingObject, Node(nProjectHandle, objectGuid)));
            return objectGuid;
        }

        public void RemoveObject(int nProjectHandle, Guid objectGuid)
        {
            MetaObject mo = Get(nProjectHandle, objectGuid);
            ObjectCancelEventArgs removing = new ObjectCancelEventArgs(nProjectHandle, objectGuid);
            ObjectRemoving?.Invoke(this, removing);
            if (removing.Exception != null)
                throw removing.Exception;
            foreach (Guid sub in mo.SubObjectGuids)
                RemoveObject(nProjectHandle, sub);
            Structure(nProjectHandle).Raise(new PSChange(PSChangeAction.RemovingObject, Node(nProjectHandle, objectGuid)));
            Objects(nProjectHandle).Remove(objectGuid);
            (mo.ParentObjectGuid == Guid.Empty ? _topObjects[nProjectHandle] : Get(nProjectHandle, mo.ParentObjectGuid).SubObjects).Remove(objectGuid);
            Changed(nProjectHandle);
            ObjectRemoved?.Invoke(this, new ObjectRemovedEventArgs(nProjectHandle, objectGuid, mo));
        }

        public void RenameObject(int nProjectHandle, Guid objectGuid, string stNewName)
        {
            MetaObject mo = Get(nProjectHandle, objectGuid);
            string stOldName = mo.Name;
            mo.Name = stNewName;
            Changed(nProjectHandle);
            ObjectRenamed?.Invoke(this, new ObjectRenamedEventArgs(nProjectHandle, objectGuid, stOldName, stNewName));
            ObjectModified?.Invoke(this, new ObjectModifiedEventArgs(nProjectHandle, objectGuid, null));
        }

        public bool ExistsObject(int nProjectHandle, Guid objectGuid)
        {
            return _projects.ContainsKey(nProjectHandle) && _projects[nProjectHandle].ContainsKey(objectGuid);
        }

        /// <summary>None is installed: a file of another format is not converted.</summary>
        public IProjectConverterFactoryManager ProjectConverterFactoryManager { get; } = new ProjectConverterFactoryManager();

        public Guid[] GetAllObjects(int nProjectHandle)
        {
            Objects(nProjectHandle);
            List<Guid> all = new List<Guid>();
            Stack<Guid> pending = new Stack<Guid>(Enumerable.Reverse(_topObjects[nProjectHandle]));
            while (pending.Count > 0)
            {
                Guid guid = pending.Pop();
                all.Add(guid);
                foreach (Guid sub in Enumerable.Reverse(Get(nProjectHandle, guid).SubObjects))
                    pending.Push(sub);
            }
            return all.ToArray();
        }

        public Guid[] GetAllObjects(int nProjectHandle, string stObjectName)
        {
            return GetAllObjects(nProjectHandle).Where(g => string.Equals(Get(nProjectHandle, g).Name, stObjectName, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public Guid[] GetAllObjects(int nProjectHandle, string[] path)
        {
            return GetAllObjects(nProjectHandle, path[path.Length - 1]).Where(g =>
            {
                IMetaObjectStub mos = Get(nProjectHandle, g);
                for (int i = path.Length - 2; i >= 0; i--)
                {
                    if (mos.ParentObjectGuid == Guid.Empty)
                        return false;
                    mos = Get(nProjectHandle, mos.ParentObjectGuid);
                    if (!string.Equals(mos.Name, path[i], StringComparison.OrdinalIgnoreCase))
                        return false;
                }
                return true;
            }).ToArray();
        }

        public IMetaObjectStub GetMetaObjectStub(int nProjectHandle, Guid objectGuid)
        {
            return Get(nProjectHandle, objectGuid);
        }

        public IMetaObject GetObjectToRead(int nProjectHandle, Guid objectGuid)
        {
            return Get(nProjectHandle, objectGuid);
        }

        public IMetaObject GetObjectToModify(int nProjectHandle, Guid objectGuid)
        {
            return Get(nProjectHandle, objectGuid);
        }

        public IMetaObject GetObjectToModify(IMetaObject metaObject)
        {
            return Get(metaObject.ProjectHandle, metaObject.ObjectGuid);
        }

        public void SetObject(IMetaObject metaObject, bool bCommit, object hint)
        {
            Get(metaObject.ProjectHandle, metaObject.ObjectGuid);
            if (!bCommit)
                return;
            Changed(metaObject.ProjectHandle);
            ObjectModified?.Invoke(this, new ObjectModifiedEventArgs(metaObject.ProjectHandle, metaObject.ObjectGuid, hint));
        }

        public event ProjectLoadFinishedEventHandler ProjectLoadFinished;

        /// <summary>Tells that all objects of the project are loaded.</summary>
        public void FinishLoadProject(int nProjectHandle)
        {
            ProjectLoadFinished?.Invoke(this, new ProjectLoadFinishedEventArgs(nProjectHandle));
        }

        public IObjectFactoryManager ObjectFactoryManager { get; } = new ObjectFactoryManager();

        public bool IsObjectToModify(IMetaObject metaObject) => metaObject.IsToModify;

        /// <summary>Writes the object (meta stream: its GUID, name and properties; object stream: the object) as XML archives, whichever writer is asked for.</summary>
        public void ExportObject(int nProjectHandle, Guid objectGuid, System.IO.Stream metaStream, System.IO.Stream objectStream, Guid archiveWriterGuid)
        {
            MetaObject meta = Get(nProjectHandle, objectGuid);
            XmlArchiveWriter writer = new XmlArchiveWriter();
            writer.Initialize(metaStream, System.Text.Encoding.UTF8);
            writer.Save(new System.Collections.ArrayList { meta.ObjectGuid, meta.Name, new System.Collections.ArrayList(meta.PropertyList) });
            writer.Initialize(objectStream, System.Text.Encoding.UTF8);
            writer.Save(meta.Object);
        }

        /// <summary>Reads an object that ExportObject wrote; it gets a new GUID and belongs to no project yet.</summary>
        public void ImportObject(System.IO.Stream metaStream, System.IO.Stream objectStream, Guid archiveReaderGuid, out Guid objectGuid, out Guid newObjectGuid,
            out IObject objectToImport, out string stObjectName, out IObjectProperty[] properties)
        {
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(metaStream);
            System.Collections.IList meta = (System.Collections.IList)reader.Load();
            objectGuid = (Guid)meta[0];
            stObjectName = (string)meta[1];
            properties = ((System.Collections.IList)meta[2]).Cast<IObjectProperty>().ToArray();
            reader.Initialize(objectStream);
            objectToImport = (IObject)reader.Load();
            newObjectGuid = Guid.NewGuid();
        }

        private readonly Dictionary<int, IStructuredView> _views = new Dictionary<int, IStructuredView>();

        /// <summary>The structured view of the project, made once by the loaded plug-in that implements it
        /// (the object manager's); null when none is loaded.</summary>
        public IStructuredView GetStructuredView(int nProjectHandle, Guid viewFactoryGuid)
        {
            Objects(nProjectHandle);
            IStructuredView view;
            if (!_views.TryGetValue(nProjectHandle, out view))
            {
                Guid typeGuid = ComponentManager.Singleton.GetTypeGuids(typeof(IStructuredView)).FirstOrDefault();
                if (typeGuid == Guid.Empty)
                    return null;
                _views[nProjectHandle] = view = (IStructuredView)Activator.CreateInstance(ComponentManager.Singleton.GetType(typeGuid), nProjectHandle);
            }
            return view;
        }

        private readonly Dictionary<int, DateTime> _lastChanges = new Dictionary<int, DateTime>();

        /// <summary>When the project's objects last changed (each change later than the one before).</summary>
        public DateTime GetLastChange(int nProjectHandle)
        {
            DateTime last;
            return _lastChanges.TryGetValue(nProjectHandle, out last) ? last : DateTime.MinValue;
        }

        private void Changed(int nProjectHandle)
        {
            DateTime now = DateTime.UtcNow, last = GetLastChange(nProjectHandle);
            _lastChanges[nProjectHandle] = now > last ? now : last.AddTicks(1);
        }

        /// <summary>Never raised: the stand-in keeps projects in memory and saves none.</summary>
        public event ProjectSavedEventHandler ProjectSaved;

        /// <summary>Tells that an object moved to another parent.</summary>
        public event ObjectEventHandler ObjectMoved;

        /// <summary>Moves the object below the new parent at the index (-1: last).</summary>
        public void MoveObject(int nProjectHandle, Guid objectGuid, Guid newParentGuid, int nIndex)
        {
            Changed(nProjectHandle);
            MetaObject mo = Get(nProjectHandle, objectGuid);
            (mo.ParentObjectGuid == Guid.Empty ? _topObjects[nProjectHandle] : Get(nProjectHandle, mo.ParentObjectGuid).SubObjects).Remove(objectGuid);
            List<Guid> siblings = newParentGuid == Guid.Empty ? _topObjects[nProjectHandle] : Get(nProjectHandle, newParentGuid).SubObjects;
            siblings.Insert(nIndex < 0 || nIndex > siblings.Count ? siblings.Count : nIndex, objectGuid);
            mo.MoveTo(newParentGuid);
            ObjectMoved?.Invoke(this, new ObjectEventArgs(nProjectHandle, objectGuid));
        }
    }
}
