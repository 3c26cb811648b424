using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ObjectManager
{
    /// <summary>A node of the structured view over an object of the object manager.</summary>
    class SVNode : ISVNode
    {
        private readonly int _nProjectHandle;

        public SVNode(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public Guid ObjectGuid { get; }

        public IMetaObjectStub GetMetaObjectStub() => SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, ObjectGuid);

        public IMetaObject GetObjectToRead() => SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, ObjectGuid);

        public ISVNode Parent
        {
            get
            {
                Guid parentGuid = GetMetaObjectStub().ParentObjectGuid;
                return parentGuid == Guid.Empty ? null : new SVNode(_nProjectHandle, parentGuid);
            }
        }

        public ISVNode[] Children => GetMetaObjectStub().SubObjectGuids.Select(g => (ISVNode)new SVNode(_nProjectHandle, g)).ToArray();

        public int Index
        {
            get
            {
                Guid parentGuid = GetMetaObjectStub().ParentObjectGuid;
                Guid[] siblings = parentGuid == Guid.Empty
                    ? SystemInstances.ObjectMgr.GetAllObjects(_nProjectHandle).Where(g => SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, g).ParentObjectGuid == Guid.Empty).ToArray()
                    : SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, parentGuid).SubObjectGuids;
                return Array.IndexOf(siblings, ObjectGuid);
            }
        }

        /// <summary>The depth in the tree: 0 at the top of the project.</summary>
        public int Level
        {
            get
            {
                int nLevel = 0;
                for (ISVNode parent = Parent; parent != null; parent = parent.Parent)
                    nLevel++;
                return nLevel;
            }
        }
    }
}
