using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    class CrossRefCollection : ICrossRefCollection
    {
        private readonly List<ICrossReferenceNode> _nodes;

        public CrossRefCollection(IEnumerable<ICrossReferenceNode> nodes)
        {
            _nodes = new List<ICrossReferenceNode>(nodes);
        }

        public int Count => _nodes.Count;

        public IEnumerator<ICrossReferenceNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _nodes.GetEnumerator();
    }
}
