using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// The remote alarms of an application: the alarms that other controllers send through data
	/// sources, by remote device.
	/// </summary>
	public interface IRemoteAlarmsObject : IObject
	{
		IEnumerable<IRemoteDevice> RemoteDevices { get; }

		IRemoteDevice AddRemoteDevice(string stName, IRemoteAlarmConfigInfo configInfo);

		IRemoteDevice InsertRemoteDevice(int nIndex, string stName, IRemoteAlarmConfigInfo configInfo);

		void RemoveRemoteDevice(int nIndex);

		/// <summary>Takes every device out of the object; the devices themselves keep their data.</summary>
		void RemoveRemoteDevices();
	}
}
