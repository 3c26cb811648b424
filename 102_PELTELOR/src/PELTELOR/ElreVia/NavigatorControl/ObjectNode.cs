using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>A node of the project navigator: one object of a project.</summary>
    class ObjectNode
    {
        public ObjectNode(int nProjectHandle, Guid objectGuid)
        {
            ObjectGuid = objectGuid;
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            ObjectType = stub.ObjectType;
            OrgName = stub.Name;
        }

        public Guid ObjectGuid { get; }

        public Type ObjectType { get; }

        /// <summary>The name of the object as the project holds it.</summary>
        public string OrgName { get; }
    }
}
