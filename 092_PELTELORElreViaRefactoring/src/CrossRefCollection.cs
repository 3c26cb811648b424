using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    class CrossRefCollection : ICrossRefCollection
    {
        private readonly List<ICrossReferenceNode> _nodes;
        private readonly IRefactoringOperation _operation;

        /// <summary>The references that the operation changes.</summary>
        public CrossRefCollection(IEnumerable<ICrossReferenceNode> nodes, IRefactoringOperation operation)
        {
            _nodes = new List<ICrossReferenceNode>(nodes);
            _operation = operation;
        }

        public int Count => _nodes.Count;

        public object this[ICrossReferenceNode node] => _nodes.Contains(node) ? _operation : null;

        public IDictionary<long, ICrossRefCollection> SplitByPositionId() =>
            _nodes.GroupBy(n => n.Position).ToDictionary(g => g.Key, g => (ICrossRefCollection)new CrossRefCollection(g, _operation));

        public IEnumerator<ICrossReferenceNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _nodes.GetEnumerator();
    }
}
