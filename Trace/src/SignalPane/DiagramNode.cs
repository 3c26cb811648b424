/*
 * A tree-table node for one trace diagram that shows the diagram's name in every column and holds
 * the signal nodes below it in a list the caller fills through AddChildNode. The node is
 * read-only: SetValue throws, IsEditable is false and SwapChildren does nothing.
 * SortChildrenAccordingToDiagram rebuilds the child list in the order of the diagram's variables
 * and places each sum value node right after the signal node with the same guid.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    internal sealed class DiagramNode : ITreeTableNode
    {
        private ITreeTableNode m_ndParent;
        private TraceDiag m_diag;
        /// <summary>
        /// The tree view reads these through ChildCount, GetChild and GetIndex, so their order here
        /// is the display order.
        /// </summary>
        private LList<ISignalNode> m_Children;

        internal DiagramNode(TraceDiag diag, ITreeTableNode ndParent)
        {
            m_diag = diag;
            m_ndParent = ndParent;
            m_Children = new LList<ISignalNode>();
        }

        internal void AddChildNode(ISignalNode child)
        {
            m_Children.Add(child);
        }

        internal ITraceDiagram TraceDiagram
        {
            get
            {
                // Returns null instead of throwing when the node was built without a diagram.
                return m_diag == null ? null : m_diag.Diagram;
            }
        }

        internal TraceDiag Diag
        {
            get
            {
                return m_diag;
            }
        }

        #region ITreeTableNode
        /// <summary>
        /// The column index is ignored, and the diagram is dereferenced directly, unlike in
        /// TraceDiagram.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            return m_diag.Diagram.Name;
        }

        public void SetValue(int nColumnIndex, object value)
        {
            throw new System.InvalidOperationException();
        }

        public bool HasChildren
        {
            get
            {
                return 0 < ChildCount;
            }
        }

        public int ChildCount
        {
            get
            {
                return m_Children.Count;
            }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            return m_Children[nIndex];
        }

        public ITreeTableNode Parent
        {
            get
            {
                return m_ndParent;
            }
        }

        public int GetIndex(ITreeTableNode node)
        {
            return m_Children.IndexOf(node as ISignalNode);
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
        #endregion

        internal void SortChildrenAccordingToDiagram()
        {
            // take children and sort the collection according the root diagram
            Dictionary<System.Guid, ISignalNode> dict = new Dictionary<System.Guid, ISignalNode>();
            // Sum value nodes are kept apart from plain signal nodes because both carry the same
            // guid; within each dictionary a later child with a repeated guid replaces an earlier
            // one.
            Dictionary<System.Guid, ISignalNode> dictSum = new Dictionary<System.Guid, ISignalNode>();

            foreach (ISignalNode node in m_Children)
            {
                // traces may have same variable multiple times, need sum variables too
                if (node is SignalValueNode)
                    dictSum[node.Signal.guid] = node;
                else
                    dict[node.Signal.guid] = node;
            }
            // Clearing before the rebuild means only children matched to a diagram variable come
            // back; the asserts at the end flag leftovers in debug builds.
            m_Children.Clear();
            // Example: variables A then B, children sum(A), B, A; the rebuilt order is A, sum(A),
            // B.
            foreach (ITraceDiagramVariable var in m_diag.Diagram.Variables)
            {
                ISignalNode node;
                // A sum value node is added only when the plain signal node for the same variable
                // was found first.
                if (dict.TryGetValue(var.RelatedVariableIdentification, out node))
                {
                    m_Children.Add(node);
                    dict.Remove(var.RelatedVariableIdentification);

                    // if there is sum value for the variable add it too
                    if (dictSum.TryGetValue(var.RelatedVariableIdentification, out node))
                    {
                        m_Children.Add(node);
                        dictSum.Remove(var.RelatedVariableIdentification);
                    }
                }
            }
            System.Diagnostics.Debug.Assert(dict.Count == 0);
            System.Diagnostics.Debug.Assert(dictSum.Count == 0);
        }

        internal IEnumerable<ISignalNode> Children
        {
            get
            {
                return m_Children;
            }
        }
    }
}
