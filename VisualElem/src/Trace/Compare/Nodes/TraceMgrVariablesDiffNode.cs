using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Resources;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Node fuer die Variablen-Liste (= ITraceMgrVariableList) im Compare-View bereit.
    /// </summary>
    internal sealed class TraceMgrVariablesDiffNode : TitledDiffNode, IDiffGenericListNode
    {
        /// <summary>
        /// VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.
        /// </summary>
        private int _iElemId;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        internal TraceMgrVariablesDiffNode (int iElemId, IDiffGenericContentProviderBase provider)
            : base (provider, Strings.CompareTraceVariables_Text, null)
        {
            _iElemId = iElemId;
        }

        /// <summary>
        /// See <see cref="IDiffGenericListNode.InsertAndDeleteFromList"/>.
        /// </summary>
        public override void InsertAndDeleteFromList (IObject obj, IEnumerable<IDiffGenericListMemberNode> insertions, IEnumerable<IDiffGenericListMemberNode> deletions)
        {
            ITraceMgrPacket packet = GetPacketToModify (obj, _iElemId);
            if (packet!=null)
            {
                // Changes go to a copy and are stored back as a new array only when something
                // changed.
                List<ITraceMgrVariable> tempList = new List<ITraceMgrVariable>();
                tempList.AddRange(packet.Variables);
                
                List<TraceMgrVariableDiffNode> nodes = new List<TraceMgrVariableDiffNode>();
                List<TraceMgrVariableDiffNode> deletedNodes = new List<TraceMgrVariableDiffNode>();

                bool bInsertions = false;
                bool bDeletions = false;
                bool bSortAscending = false;
                // Only insertions switch the sort to ascending, so each insert lands at its final
                // index with the earlier ones already in place.
                foreach (TraceMgrVariableDiffNode newlyInsertedNode in insertions)
                {
                    bInsertions = true;
                    bSortAscending = true;
                    nodes.Add (newlyInsertedNode);
                }
                foreach (TraceMgrVariableDiffNode deletedNode in deletions)
                {
                    bDeletions = true;
                    deletedNodes.Add(deletedNode);
                }

                if (bInsertions || bDeletions)
                {
                    // Deletions are kept apart and sorted descending, so each RemoveAt leaves
                    // the lower indices still to remove unchanged.
                    nodes.Sort(new ListMemberNodeComparer(bSortAscending));
                    deletedNodes.Sort(new ListMemberNodeComparer(false));

                    if (bInsertions)
                    {
                        // Only insertion nodes are in this list; deletions are handled below.
                        foreach (TraceMgrVariableDiffNode node in nodes)
                        {
                            // An index at or past the end appends, e.g. index 7 on a 5-item list
                            // adds the item as the sixth.
                            if (node.VirtualIndex >= tempList.Count)
                                tempList.Add(node.Variable);
                            else
                                tempList.Insert(node.VirtualIndex, node.Variable);
                        }
                    }
                    if (bDeletions)
                    {
                        foreach (TraceMgrVariableDiffNode node in deletedNodes)
                        {
                            // Each VirtualIndex must still be valid in the current list, or
                            // RemoveAt throws.
                            tempList.RemoveAt(node.VirtualIndex);
                        }
                    }
                    // The packet keeps the old array when no insertion or deletion arrived.
                    packet.Variables = tempList.ToArray(); 
                }
            }
        }
    }   // TraceMgrVariablesDiffNode
}
