/*
 * Holds cross-reference nodes in order, together with the refactoring operation for each node. The
 * public constructor gives every node the same operation. SplitByPositionId groups the nodes by
 * Position into sub-collections that share this operation map.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    class CrossRefCollection : ICrossRefCollection
    {
        private readonly List<ICrossReferenceNode> _nodes;
        private readonly Dictionary<ICrossReferenceNode, IRefactoringOperation> _operations;

        public CrossRefCollection(IEnumerable<ICrossReferenceNode> nodes, IRefactoringOperation operation)
        {
            _nodes = new List<ICrossReferenceNode>(nodes);
            // ToDictionary throws on a duplicate node, so each node may appear only once.
            _operations = _nodes.ToDictionary(n => n, n => operation);
        }

        private CrossRefCollection(IEnumerable<ICrossReferenceNode> nodes, Dictionary<ICrossReferenceNode, IRefactoringOperation> operations)
        {
            _nodes = new List<ICrossReferenceNode>(nodes);
            // Uses the parent's map as it is, so every group looks operations up the same way.
            _operations = operations;
        }

        public int Count => _nodes.Count;

        /// <summary>
        /// Null for a node that has no operation.
        /// </summary>
        public IRefactoringOperation this[ICrossReferenceNode node] => _operations.TryGetValue(node, out IRefactoringOperation operation) ? operation : null;

        /// <summary>
        /// Within one position id the places come from the last offset to the first, so a place
        /// that is changed leaves the offsets of those still to come.
        /// </summary>
        public IDictionary<long, ICrossRefCollection> SplitByPositionId()
        {
            // Offsets 5, 20 and 12 at one position come out as 20, 12, 5.
            return _nodes.GroupBy(n => n.Position).ToDictionary(g => g.Key,
                g => (ICrossRefCollection)new CrossRefCollection(g.OrderByDescending(n => n.PositionOffset), _operations));
        }

        public IEnumerator<ICrossReferenceNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _nodes.GetEnumerator();
    }
}
