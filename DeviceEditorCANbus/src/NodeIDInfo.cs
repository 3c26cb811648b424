/*
 * Links a node ID to its device type, device object and SDO channels, and builds a display label
 * for a node ID.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	public class NodeIDInfo
	{
		public uint uiNodeID;
		public CANopenDeviceType eDeviceType;
		public IMetaObject metadevice;
		public Dictionary<uint, uint> dtSDOChannelsByNodeID = new Dictionary<uint, uint>();

		/// <summary>
		/// A manager queried with a foreign node ID gets the heartbeat producer suffix. Any other
		/// device gets its SDO channel suffix when the node ID is a key in the dictionary.
		/// Otherwise the plain device name is returned.
		/// </summary>
		public string GetNodeIDIdentifier(uint uiNodeID)
		{
			string name;
			uint uiSDOChannel = 0;

			name = metadevice.Name;
			if (this.eDeviceType == CANopenDeviceType.CANOPEN_MANAGER)
			{
				if (uiNodeID != this.uiNodeID)
				{
					name = name + " (" + Strings.HeartbeatProducerNodeID + ")";
				}
			}
			else if (this.dtSDOChannelsByNodeID.TryGetValue(uiNodeID, out uiSDOChannel))
			{
				name = name + " (" + Strings.SDOChannel + " " + uiSDOChannel.ToString() + ")";
			}
			return name;
		}

	}
}
