/*
 * Collects, per device of a CAN network, every node id the device occupies: its own, the one its
 * heartbeat goes out under, its redundancy ids and its extra SDO channel ids. From these it finds
 * the ids in 1 to 127 that are occupied more than once. Callers build one NodeIdInfo per device,
 * fill in its extra roles, add it to a NodeIdCollection, then ask for collisions as CANErrors or
 * for the heartbeat producers by node id. Every role counts separately, so a single device can
 * collide with itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    public struct HeartbeatProducingParameter
    {
        /// <summary>The node id under which the heartbeat is sent.</summary>
        public uint uiNodeID;
        /// <summary>ms</summary>
        public uint uiProducerTime;
    }

    public struct HeartbeatConsumingParameter
    {
        /// <summary>The node id of the producer that is watched.</summary>
        public uint uiNodeID;
        /// <summary>ms</summary>
        public uint uiConsumingTime;
    }

    /// <summary>The roles in which a device takes a node id of the network.</summary>
    public enum NodeIdType
    {
        NodeId,
        HeartbeatProducerNodeId,
        RedundancyNodeId,
        SdoChannelNodeId
    }

    /// <summary>The node ids that one device of the network takes, in each role.</summary>
    public class NodeIdInfo
    {
        readonly IMetaObject _device;
        readonly CANopenDeviceType _type;
        readonly uint _nodeId;
        /// <summary>
        /// A list, so adding the same redundancy id twice makes it count twice in GetNodeIdTypes
        /// and thus be reported as a collision.
        /// </summary>
        readonly List<uint> _redundancyNodeIds = new List<uint>();
        readonly Dictionary<uint, uint> _sdoChannels = new Dictionary<uint, uint>();   // channel -> node id

        public NodeIdInfo(IMetaObject device, CANopenDeviceType type, uint nodeId)
        {
            _device = device;
            _type = type;
            _nodeId = nodeId;
        }

        public string DeviceName
        {
            get { return _device.Name; }
        }

        public HeartbeatProducingParameter? HeartbeatProducerSettings { get; private set; }

        public void AddRedundancyNodeId(uint nodeId)
        {
            _redundancyNodeIds.Add(nodeId);
        }

        /// <summary>
        /// Replaces any earlier settings; a device holds at most one set.
        /// </summary>
        public void AddHeartbeatProducerSettings(HeartbeatProducingParameter settings)
        {
            HeartbeatProducerSettings = settings;
        }

        public void AddAdditionalSdoChannel(uint channel, uint nodeId)
        {
            // Keyed by channel, so adding a channel again replaces its node id rather than adding
            // a second entry.
            _sdoChannels[channel] = nodeId;
        }

        /// <summary>
        /// The heartbeat of a remote device goes out under its own node id; a manager names the
        /// node id of its heartbeat in the settings.
        /// </summary>
        public uint? HeartbeatProducerNodeId
        {
            get
            {
                // A producer time of 0 counts as no heartbeat, so the device then takes no
                // heartbeat node id.
                if (!HeartbeatProducerSettings.HasValue || HeartbeatProducerSettings.Value.uiProducerTime == 0)
                    return null;
                // A remote device with node id 5 and producer time 200 yields 5; a manager whose
                // settings name uiNodeID 3 yields 3, whatever its own node id.
                return _type == CANopenDeviceType.CANOPEN_MANAGER ? HeartbeatProducerSettings.Value.uiNodeID : _nodeId;
            }
        }

        public IEnumerable<NodeIdType> GetNodeIdTypes(uint nodeId)
        {
            // One role is yielded per match, so the sequence can hold a type more than once;
            // GetNodeIdCollisions counts every element.
            if (nodeId == _nodeId)
                yield return NodeIdType.NodeId;
            // The heartbeat role is skipped when it equals the own id, so a remote device, whose
            // heartbeat always uses its own id, does not collide with itself.
            if (nodeId != _nodeId && HeartbeatProducerNodeId == nodeId)
                yield return NodeIdType.HeartbeatProducerNodeId;
            foreach (uint id in _redundancyNodeIds)
                if (id == nodeId)
                    yield return NodeIdType.RedundancyNodeId;
            // One element per channel on this node id: two SDO channels to node 4 give two
            // elements.
            foreach (uint id in _sdoChannels.Values)
                if (id == nodeId)
                    yield return NodeIdType.SdoChannelNodeId;
        }

        public IEnumerable<uint> GetSdoChannelsByNodeId(uint nodeId)
        {
            return _sdoChannels.Where(kv => kv.Value == nodeId).Select(kv => kv.Key);
        }

        public IEnumerable<string> GetNodeIdDisplayTexts(uint nodeId)
        {
            // Distinct gives each repeated role one text, but the SDO case still lists every
            // channel on this node id, one text per channel.
            foreach (NodeIdType type in GetNodeIdTypes(nodeId).Distinct())
            {
                switch (type)
                {
                    case NodeIdType.NodeId:
                        yield return DeviceName;
                        break;
                    case NodeIdType.HeartbeatProducerNodeId:
                        yield return string.Format("{0} ({1})", DeviceName, Strings.HeartbeatProducerNodeID);
                        break;
                    case NodeIdType.RedundancyNodeId:
                        yield return string.Format("{0} ({1})", DeviceName, Strings.RedundancyNodeId);
                        break;
                    case NodeIdType.SdoChannelNodeId:
                        foreach (uint channel in GetSdoChannelsByNodeId(nodeId))
                            yield return string.Format("{0} ({1} {2})", DeviceName, Strings.SDOChannel, channel);
                        break;
                }
            }
        }

        internal Guid DeviceGuid
        {
            get { return _device.ObjectGuid; }
        }
    }

    /// <summary>All node ids of a CAN network, to find the ones taken twice.</summary>
    public class NodeIdCollection
    {
        readonly List<NodeIdInfo> _infos = new List<NodeIdInfo>();

        public void AddNodeIdInfo(NodeIdInfo info)
        {
            _infos.Add(info);
        }

        /// <summary>The devices that take the node id in any role.</summary>
        public List<NodeIdInfo> GetByNodeId(uint nodeId)
        {
            // A device appears once in the list even if it takes the id in several roles.
            return _infos.Where(info => info.GetNodeIdTypes(nodeId).Any()).ToList();
        }

        public List<NodeIdInfo> GetByHeartbeatProducerNodeId(uint nodeId)
        {
            // A device without a heartbeat has a null id, which never equals a number, so it is
            // never returned.
            return _infos.Where(info => info.HeartbeatProducerNodeId == nodeId).ToList();
        }

        /// <summary>Node id -> the devices that take it, where it is taken more than once.</summary>
        public Dictionary<uint, List<NodeIdInfo>> GetNodeIdCollisions()
        {
            Dictionary<uint, List<NodeIdInfo>> result = new Dictionary<uint, List<NodeIdInfo>>();
            // Only 1 to 127, the CANopen node id range, are checked; ids outside it never show up
            // as collisions.
            for (uint id = 1; id < 128; id++)
            {
                List<NodeIdInfo> users = GetByNodeId(id);
                // Roles are counted, not devices: one device with node id 10 and redundancy id 10
                // sums to 2 and is reported on its own.
                if (users.Sum(info => info.GetNodeIdTypes(id).Count()) > 1)
                    result.Add(id, users);
            }
            return result;
        }

        public IEnumerable<CANErrors> GetNodeIdCollisionErrors()
        {
            foreach (KeyValuePair<uint, List<NodeIdInfo>> collision in GetNodeIdCollisions())
            {
                // Joins each device's display texts for the id with commas, in the order the
                // devices were added.
                string names = string.Join(", ", collision.Value.SelectMany(info => info.GetNodeIdDisplayTexts(collision.Key)));
                // The error is tied to the first added device that takes the id, and its arguments
                // are the id in decimal and the joined names.
                yield return new CANErrors(CANErrors.CANErrorType.DOUBLE_NODEID, collision.Value[0].DeviceGuid, new string[2] { collision.Key.ToString(), names });
            }
        }

        public Dictionary<uint, HeartbeatProducingParameter> GetHeartbeatProducerSettings()
        {
            Dictionary<uint, HeartbeatProducingParameter> result = new Dictionary<uint, HeartbeatProducingParameter>();
            foreach (NodeIdInfo info in _infos)
            {
                uint? id = info.HeartbeatProducerNodeId;
                // The first device added wins for each heartbeat node id. Later devices with the
                // same id are left out here but still show up in the collision check. Reading
                // Value is sound because a non-null HeartbeatProducerNodeId implies that settings
                // are present.
                if (id.HasValue && !result.ContainsKey(id.Value))
                    result.Add(id.Value, info.HeartbeatProducerSettings.Value);
            }
            return result;
        }
    }
}
