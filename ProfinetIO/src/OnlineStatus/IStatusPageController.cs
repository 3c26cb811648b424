/*
 * Contract for an online status page controller: module type and state, creating submodule nodes,
 * clearing alarms, and registering with a device object and connector.
 */
namespace PELTELOR.ElreVia.ProfinetIO.OnlineStatus {
	using System.Collections.Generic;
	using PELTELOR.ElreVia.DeviceObject;

	internal interface IStatusPageController {
		int ModuleType {get;}		
		bool IsCIFX {get;}
		bool HasModule { get; set; }
		ushort ModuleState { get; set; }		
		List<SubmoduleNode> CreateSubmoduleNodes();
		void Register(IDeviceObject deviceObject, IConnector con);
		void Unregister();
		void ClearAlarms();
		void RegisterWatchpoints();
	}
}
