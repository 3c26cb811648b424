// Stand-in for the IDE platform: a node of the structured view of a project (an object in the tree).
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface ISVNode : IStructuredViewNode
    {
        int ProjectHandle { get; }

        Guid ObjectGuid { get; }

        /// <summary>Whether the object keeps its children in an order of its own.</summary>
        bool OrderedSubObjects { get; }

        /// <summary>null at the top of the project.</summary>
        ISVNode Parent { get; }

        ISVNode[] Children { get; }

        int ChildCount { get; }

        ISVNode GetChild(int nIndex);

        string Name { get; }

        /// <summary>The position among the siblings.</summary>
        int Index { get; }

        IMetaObjectStub GetMetaObjectStub();
        IMetaObject GetObjectToRead();
    }
}
