using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Compares two objects node by node.</summary>
    public interface IDiffGenericComparisonService
    {
        /// <summary>
        /// The children of both nodes in rows, each child opposite its counterpart or a null;
        /// list members get their row as virtual index.
        /// </summary>
        IList<IDiffGenericNodePair> PairChildNodes(IDiffGenericNode left, IDiffGenericNode right);
    }
}
