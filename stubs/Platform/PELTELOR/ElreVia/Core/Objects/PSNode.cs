// Stand-in for the IDE platform: an object in a project's structure, taken when it changed.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class PSNode : IPSNode
    {
        public PSNode(int nProjectHandle, Guid objectGuid, Type objectType, IPSNode parentNode)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            ObjectType = objectType;
            ParentNode = parentNode;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        public Type ObjectType { get; }

        public IPSNode ParentNode { get; }

        /// <summary>The object's name as it is now.</summary>
        public string GetName(bool bDisplayName) => SystemInstances.ObjectMgr.GetMetaObjectStub(ProjectHandle, ObjectGuid).Name;
    }
}
