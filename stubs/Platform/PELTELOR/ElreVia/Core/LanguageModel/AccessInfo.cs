// Stand-in for the IDE platform: where and how a cross reference uses its variable or signature.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class AccessInfo : IAccessInfo
    {
        public AccessInfo(ISourcePosition position, AccessFlag access, Guid parentObjectGuid, Guid objectGuid)
        {
            Position = position;
            Access = access;
            ParentObjectGuid = parentObjectGuid;
            ObjectGuid = objectGuid;
        }

        public ISourcePosition Position { get; }

        public AccessFlag Access { get; }

        public Guid ParentObjectGuid { get; }

        public Guid ObjectGuid { get; }
    }
}
