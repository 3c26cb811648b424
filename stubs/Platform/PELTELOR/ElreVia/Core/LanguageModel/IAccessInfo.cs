// Stand-in for the IDE platform: where and how a cross reference uses its variable or signature.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAccessInfo
    {
        ISourcePosition Position { get; }

        AccessFlag Access { get; }

        /// <summary>The parent of the object, and the object, that hold the reference.</summary>
        Guid ParentObjectGuid { get; }

        Guid ObjectGuid { get; }
    }
}
