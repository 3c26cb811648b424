// Stand-in for the IDE platform: an object's node in the object manager's structured view.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    internal class StructuredViewNode : IStructuredViewNode
    {
        private readonly ObjectManager _om;
        private readonly int _nProjectHandle;

        internal StructuredViewNode(ObjectManager om, int nProjectHandle, Guid objectGuid)
        {
            _om = om;
            _nProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        internal Guid ObjectGuid { get; }

        public void MoveObject(IStructuredViewNode newParent, int nIndex) => _om.MoveObject(_nProjectHandle, ObjectGuid, ((StructuredViewNode)newParent).ObjectGuid, nIndex);
    }
}
