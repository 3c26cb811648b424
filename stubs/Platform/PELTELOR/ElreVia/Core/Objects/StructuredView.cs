// Stand-in for the IDE platform: the structured view of a project in the object manager, whose nodes move objects.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    internal class StructuredView : IStructuredView
    {
        private readonly ObjectManager _om;
        private readonly int _nProjectHandle;

        internal StructuredView(ObjectManager om, int nProjectHandle)
        {
            _om = om;
            _nProjectHandle = nProjectHandle;
        }

        public IStructuredViewNode GetNode(Guid objectGuid) => _om.ExistsObject(_nProjectHandle, objectGuid) ? new StructuredViewNode(_om, _nProjectHandle, objectGuid) : null;
    }
}
