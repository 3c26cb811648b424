// Stand-in for the IDE platform: the object manager's entry for one object of a project.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    internal class MetaObject : IMetaObject, IMetaObjectStub, ICloneable
    {
        internal readonly List<Guid> SubObjects = new List<Guid>();

        internal MetaObject(int nProjectHandle, Guid parentGuid, Guid objectGuid, IObject obj, string stName)
        {
            ProjectHandle = nProjectHandle;
            ParentObjectGuid = parentGuid;
            ObjectGuid = objectGuid;
            Object = obj;
            Name = stName;
        }

        private MetaObject()
        {
        }

        public int ProjectHandle { get; }

        [DefaultSerialization("ObjectGuid")]
        public Guid ObjectGuid { get; private set; }

        [DefaultSerialization("ParentObjectGuid")]
        public Guid ParentObjectGuid { get; private set; }

        public Guid[] SubObjectGuids => SubObjects.ToArray();

        internal void MoveTo(Guid parentGuid) => ParentObjectGuid = parentGuid;

        [DefaultSerialization("Name")]
        public string Name { get; internal set; }

        /// <summary>The content; a copy of the meta object (for a compiled library) may be given another.</summary>
        public IObject Object { get; private set; }

        /// <summary>A copy holding the same object, outside the project (a compiled library writes it).</summary>
        public object Clone() => MemberwiseClone();

        public Type ObjectType => Object.GetType();

        public Type[] EmbeddedObjectTypes => (Object as IObject2)?.EmbeddedObjects?.Select(o => o.GetType()).ToArray() ?? Type.EmptyTypes;

        public bool IsToModify => true;

        /// <summary>No object of the stand-in keeps its own order of children: the navigator sorts them.</summary>
        public bool OrderedSubObjects => false;

        /// <summary>The position among the siblings.</summary>
        public int Index
        {
            get
            {
                IObjectManager om = SystemInstances.ObjectMgr;
                if (ParentObjectGuid != Guid.Empty)
                    return Array.IndexOf(om.GetMetaObjectStub(ProjectHandle, ParentObjectGuid).SubObjectGuids, ObjectGuid);
                return Array.FindAll(om.GetAllObjects(ProjectHandle), g => om.GetMetaObjectStub(ProjectHandle, g).ParentObjectGuid == Guid.Empty).ToList().IndexOf(ObjectGuid);
            }
        }


        /// <summary>The properties of the object (its settings kept beside it), by their type GUID.</summary>
        public List<IObjectProperty> PropertyList { get; } = new List<IObjectProperty>();

        public IObjectProperty[] Properties => PropertyList.ToArray();

        public IObjectProperty GetProperty(Guid propertyTypeGuid) => PropertyList.FirstOrDefault(p => TypeGuidAttribute.FromObject(p).Guid == propertyTypeGuid);

        public void AddProperty(IObjectProperty property)
        {
            RemoveProperty(TypeGuidAttribute.FromObject(property).Guid);
            PropertyList.Add(property);
        }

        public void RemoveProperty(Guid propertyTypeGuid)
        {
            PropertyList.RemoveAll(p => TypeGuidAttribute.FromObject(p).Guid == propertyTypeGuid);
        }
    }
}
