/*
 * Sorts sequences of ISVNode so that nodes which compare as equal keep their input order.
 * NodeLevelComparer orders nodes by level, and IndexComparerForSVNodes orders siblings that share
 * a parent guid by index, optionally reversed. StableSortSVNodeComparer.Sort tags each node with
 * its enumeration position in an SVNodePositionWrapper. It then sorts the wrappers with any node
 * comparer and unwraps them into a new LList.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using System;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ObjectManager
{
    /// <summary>
    /// compares two sv nodes regarding their level,  e.g. that lower levels appears first (to handle conflicts between parent and children)
    /// </summary>
    class NodeLevelComparer : IComparer<ISVNode>
    {
        #region IComparer<ISVNode> Members

        public int Compare(ISVNode x, ISVNode y)
        {
            // Nodes that are not SVNode count as level 0; with levels 2 and 5 the result is -3, so
            // the level-2 node sorts first.
            int xlevel = (x is SVNode) ? ((SVNode)x).Level : 0;
            int ylevel = (y is SVNode) ? ((SVNode)y).Level : 0;
            return xlevel - ylevel;
        }

        #endregion
    }

    class IndexComparerForSVNodes : IComparer<ISVNode>
    {
        private bool _bReverseOrder;
        internal IndexComparerForSVNodes(bool bReverseOrder)
        {
            _bReverseOrder = bReverseOrder;
        }

        #region IComparer<ISVNode> Members

        public int Compare(ISVNode x, ISVNode y)
        {
            int nCompare;
            // Nodes under different parent guids compare as 0, so their relative order is left to
            // the stable position tie-break; for siblings with indices 3 and 1 the result is 2, or
            // -2 when reversed.
            if (x.GetMetaObjectStub().ParentObjectGuid == y.GetMetaObjectStub().ParentObjectGuid)
            {
                nCompare = x.Index - y.Index;
            }
            else
            {
                nCompare = 0;
            }
            if(_bReverseOrder)
            {
               nCompare = -nCompare;
            }
            return nCompare;            
        }

        #endregion
    }

    class StableSortSVNodeComparer : IComparer<SVNodePositionWrapper>
    {
        private IComparer<ISVNode> _nodeComparer;

        public StableSortSVNodeComparer(IComparer<ISVNode> nodeComparer)
        {
            _nodeComparer = nodeComparer;
        }

        #region IComparer<SVNodePositionWrapper> Members

        public int Compare(SVNodePositionWrapper x, SVNodePositionWrapper y)
        {
            int result = _nodeComparer.Compare(x.SVNode, y.SVNode);
            if (result == 0)
                result = x.Position.CompareTo(y.Position);
            return result;
        }

        #endregion
        public static LList<ISVNode> Sort(IEnumerable<ISVNode> nodes, IComparer<ISVNode> comparer)
        {
            LList<SVNodePositionWrapper> stableSVNodesForSort = new LList<SVNodePositionWrapper>();
            // Positions start at 0 and follow the enumeration order of nodes.
            int counter = 0;
            foreach (ISVNode node in nodes)
                    stableSVNodesForSort.Add(new SVNodePositionWrapper(node,counter++));
            StableSortSVNodeComparer stableComparer = new StableSortSVNodeComparer(comparer);
            stableSVNodesForSort.Sort(stableComparer);                
            return stableSVNodesForSort.ConvertAll<ISVNode>(delegate(SVNodePositionWrapper x) { return x.SVNode; });
        }

    }

    class SVNodePositionWrapper
    {
    	private ISVNode _svNode;

    	public ISVNode SVNode
    	{
    		get { return _svNode; }
    	}
    	private int _nPosition;

    	public int Position
    	{
    		get { return _nPosition; }
    	}

    	public SVNodePositionWrapper(ISVNode svNode, int nPosition)
        {
            _svNode = svNode;
            _nPosition = nPosition;
        }
    }    
}
