// Stand-in for the IDE platform: an object in a project's structure, taken when it changed.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public class PSNode : IPSNode
    {
        public PSNode(int nProjectHandle, Guid objectGuid, Type objectType, IPSNode parentNode, string stName = null)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            ObjectType = objectType;
            ParentNode = parentNode;
            _stName = stName;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        public Type ObjectType { get; }

        public IPSNode ParentNode { get; }

        private readonly string _stName;

        public string GetName(bool bDisplayName) => _stName;
    }
}
