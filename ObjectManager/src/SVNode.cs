/*
 * Wraps a project handle and an object guid as a tree node that keeps no data of its own. Every
 * property reads the object's stub from the object manager anew, and Parent and the child
 * accessors build fresh nodes. Two nodes for one object are therefore different instances and
 * compare only by ObjectGuid. A node for a removed object reads its saved stub instead.
 */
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
        /// <summary>
        /// Set only for removed objects; when non-null it replaces the lookup in GetMetaObjectStub,
        /// but Parent and the children are still built as live nodes.
        /// </summary>
        private readonly IMetaObjectStub _removed;

        public SVNode(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        /// <summary>The node of an object that was removed from the project, as it was.</summary>
        internal SVNode(int nProjectHandle, IMetaObjectStub removed) : this(nProjectHandle, removed.ObjectGuid)
        {
            _removed = removed;
        }

        public int ProjectHandle => _nProjectHandle;

        public Guid ObjectGuid { get; }

        public bool OrderedSubObjects => GetMetaObjectStub().OrderedSubObjects;

        public IMetaObjectStub GetMetaObjectStub() => _removed ?? SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, ObjectGuid);

        /// <summary>Moves the object below the object of the new parent node, at the index (-1: last).</summary>
        public void MoveObject(IStructuredViewNode newParent, int nIndex) =>
            ((Core.Objects.ObjectManager)SystemInstances.ObjectMgr).MoveObject(_nProjectHandle, ObjectGuid, ((ISVNode)newParent).ObjectGuid, nIndex);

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

        public int ChildCount => GetMetaObjectStub().SubObjectGuids.Length;

        /// <summary>
        /// Throws from the array index when nIndex is outside 0 to ChildCount - 1.
        /// </summary>
        public ISVNode GetChild(int nIndex) => new SVNode(_nProjectHandle, GetMetaObjectStub().SubObjectGuids[nIndex]);

        public string Name => GetMetaObjectStub().Name;

        public int Index
        {
            get
            {
                Guid parentGuid = GetMetaObjectStub().ParentObjectGuid;
                // Top-level objects have no parent stub to ask, so their siblings are found by
                // scanning all objects for an empty parent guid. Array.IndexOf gives -1 if the
                // object is not among them.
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
                // Example: an object under a top-level object has one ancestor, so its Level is 1.
                for (ISVNode parent = Parent; parent != null; parent = parent.Parent)
                    nLevel++;
                return nLevel;
            }
        }
    }
}
