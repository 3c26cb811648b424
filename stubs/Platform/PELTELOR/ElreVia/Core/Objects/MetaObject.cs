// Stand-in for the IDE platform: the object manager's entry for one object of a project.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    internal class MetaObject : IMetaObject, IMetaObjectStub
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

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        public Guid ParentObjectGuid { get; }

        public Guid[] SubObjectGuids => SubObjects.ToArray();

        public string Name { get; internal set; }

        public IObject Object { get; }

        public Type ObjectType => Object.GetType();

        public Type[] EmbeddedObjectTypes => Type.EmptyTypes;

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
    }
}
