// Stand-in for the IDE platform: an object that was removed from its project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class ObjectRemovedEventArgs : ObjectEventArgs
    {
        public ObjectRemovedEventArgs(int nProjectHandle, Guid objectGuid, IMetaObject metaObject) : base(nProjectHandle, objectGuid)
        {
            MetaObject = metaObject;
        }

        public IMetaObject MetaObject { get; }
    }
}
