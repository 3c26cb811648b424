// Stand-in for the FDT container (outside code, no package serves it): the topology of a frame project,
// a tree of DTM and communication channel nodes in memory.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OEMFDTContainer.Runtime
{
    internal class Topology : ITopology
    {
        private readonly TopologyNodeList _allNodes = new TopologyNodeList();

        public TopologyEvents Events { get; } = new TopologyEvents();

        public ITopologyNodeCollection AllNodes => _allNodes;

        public ITopologyNodeCollection RootNodes => new TopologyNodeList(_allNodes.Where(n => n.Parent == null));

        public ITopologyNode AddDTM(string dtmID, string parentNodeID, string channelID, bool bValidate)
        {
            TopologyNode parent = _allNodes.FirstOrDefault(n => n.NodeID == parentNodeID);
            TopologyNode node = new TopologyNode(dtmID, parent);
            _allNodes.Add(node);
            parent?.Children.Add(node);
            Events.NodeAdded?.Invoke(this, dtmID, parentNodeID);
            return node;
        }

        public ITopologyNode AddDTM(string dtmID, string parentNodeID, string channelID, DTMAddActionEnum action)
        {
            return AddDTM(dtmID, parentNodeID, channelID, action == DTMAddActionEnum.Validate);
        }

        public void RemoveDTM(string dtmID, string parentDtmID, bool bRemoveFromTopology)
        {
            foreach (TopologyNode node in _allNodes.Where(n => n.NodeID == dtmID).ToList())
            {
                _allNodes.Remove(node);
                node.Parent?.Children.Remove(node);
            }
        }

        public ICommChannelNode RegisterCommChannel(string channelID)
        {
            TopologyNode node = _allNodes.FirstOrDefault(n => n.NodeID == channelID && n.Parent == null);
            if (node == null)
            {
                node = new TopologyNode(channelID, null);
                _allNodes.Add(node);
            }
            return node;
        }

        private class TopologyNode : ICommChannelNode, IDTMTopologyNode
        {
            internal TopologyNode(string nodeID, TopologyNode parent)
            {
                NodeID = nodeID;
                Parent = parent;
            }

            public string NodeID { get; }

            public string ChannelID => NodeID;

            internal TopologyNode Parent { get; }

            internal TopologyNodeList Children { get; } = new TopologyNodeList();

            public ITopologyNodeCollection ChildNodes => Children;
        }

        private class TopologyNodeList : ITopologyNodeCollection
        {
            private readonly List<TopologyNode> _nodes;

            internal TopologyNodeList(IEnumerable<TopologyNode> nodes = null)
            {
                _nodes = nodes != null ? nodes.ToList() : new List<TopologyNode>();
            }

            public int Count() => _nodes.Count;

            public ITopologyNode this[string nodeID] => _nodes.FirstOrDefault(n => n.NodeID == nodeID);

            internal void Add(TopologyNode node) => _nodes.Add(node);

            internal void Remove(TopologyNode node) => _nodes.Remove(node);

            public IEnumerator<ITopologyNode> GetEnumerator() => _nodes.Cast<ITopologyNode>().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            public IEnumerable<TopologyNode> Where(System.Func<TopologyNode, bool> predicate) => _nodes.Where(predicate);

            public TopologyNode FirstOrDefault(System.Func<TopologyNode, bool> predicate) => _nodes.FirstOrDefault(predicate);
        }
    }
}
