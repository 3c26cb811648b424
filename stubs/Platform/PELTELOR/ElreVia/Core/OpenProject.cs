// Stand-in for the IDE platform: an open project, held in memory by the object manager.
namespace PELTELOR.ElreVia.Core
{
    internal class OpenProject : IProject
    {
        internal OpenProject(int nHandle, string stLocation, string stName, System.Guid[] attributes = null)
        {
            Attributes = attributes ?? new System.Guid[0];
            Handle = nHandle;
            Location = stLocation;
            Name = stName;
            string stProfile = Components.ComponentManager.Singleton?.ActiveProfileName;
            _profile = stProfile == null ? null : System.Linq.Enumerable.FirstOrDefault(Components.ComponentManager.Singleton.Profiles, p => p.Name == stProfile);
        }

        private readonly Components.Profile _profile;

        public int Handle { get; }

        public string Name { get; }

        public string Location { get; }

        public string Path => System.IO.Path.Combine(Location ?? string.Empty, Name);

        private System.Guid _activeApplication;

        public System.Guid ActiveApplication
        {
            get { return _activeApplication; }
            set
            {
                if (value == _activeApplication)
                    return;
                _activeApplication = value;
                ActiveApplicationChanged?.Invoke(this);
            }
        }

        public event ProjectChangedEventHandler ActiveApplicationChanged;

        public bool Library => Name != null && Name.EndsWith(".library", System.StringComparison.OrdinalIgnoreCase);

        private string _stId;

        public string Id
        {
            get { return _stId ?? System.IO.Path.GetFileNameWithoutExtension(Name ?? string.Empty); }
            set { _stId = value; }
        }

        public System.Guid[] Attributes { get; }

        public bool HasAttribute(System.Guid attribute) => System.Array.IndexOf(Attributes, attribute) >= 0;

        public bool GetProfile(out Components.Profile profile, out string stCompileVersion)
        {
            profile = _profile;
            stCompileVersion = _profile?.Name;
            return _profile != null;
        }

        public void Close()
        {
            ((Projects)SystemInstances.Engine.Projects).Remove(this);
        }

        /// <summary>True for the primary project (the one the user works on), false for the others.</summary>
        private bool _bDirty;

        public bool Dirty
        {
            get { return _bDirty; }
            internal set
            {
                if (_bDirty == value)
                    return;
                _bDirty = value;
                DirtyChanged?.Invoke(this);
            }
        }

        public event ProjectChangedEventHandler DirtyChanged;

        /// <summary>The file that Save writes (a converted project's target), or null: the stand-in writes no other project.</summary>
        internal string File { get; set; }

        /// <summary>Writes the top-level objects, "NAME|{GUID}" each, to the project's file where it has one.</summary>
        public void Save()
        {
            if (File != null)
            {
                Objects.IObjectManager om = SystemInstances.ObjectMgr;
                System.Collections.Hashtable objects = new System.Collections.Hashtable();
                foreach (System.Guid guid in om.GetAllObjects(Handle))
                {
                    Objects.IMetaObjectStub mos = om.GetMetaObjectStub(Handle, guid);
                    if (mos.ParentObjectGuid == System.Guid.Empty)
                        objects[mos.Name + "|" + guid.ToString("B")] = om.GetObjectToRead(Handle, guid).Object;
                }
                using (System.IO.Stream stream = System.IO.File.Create(File))
                {
                    Objects.XmlArchiveWriter writer = new Objects.XmlArchiveWriter();
                    writer.Initialize(stream, System.Text.Encoding.UTF8);
                    writer.Save(objects);
                }
            }
            Dirty = false;
        }

        public bool Primary => SystemInstances.Engine.Projects.PrimaryProject == this;

        /// <summary>The objects selected in the project tree (or by "object select").</summary>
        internal System.Collections.Generic.List<System.Guid> Selection { get; } = new System.Collections.Generic.List<System.Guid>();

        /// <summary>The selected objects as nodes of the project's structured view.</summary>
        public Objects.ISVNode[] SelectedSVNodes
        {
            get
            {
                Objects.IStructuredView view = SystemInstances.ObjectMgr.GetStructuredView(Handle, System.Guid.Empty);
                return view == null ? new Objects.ISVNode[0] : System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(Selection, view.GetNode), n => n != null));
            }
        }
    }
}
