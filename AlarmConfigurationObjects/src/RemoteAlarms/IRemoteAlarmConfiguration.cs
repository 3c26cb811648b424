using System.Collections.Generic;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// The alarm configuration of a remote device: its application, alarm classes and alarm groups,
	/// each list indexed from 0.
	/// </summary>
	public interface IRemoteAlarmConfiguration
	{
		string Application { get; }

		IEnumerable<IRemoteAlarmClass> AlarmClasses { get; }

		IEnumerable<IRemoteAlarmGroup> AlarmGroups { get; }

		IRemoteAlarmClass AddAlarmClass(string stName, string stMappedLocalAlarmClass);

		IRemoteAlarmClass InsertAlarmClass(int nIndex, string stName, string stMappedLocalAlarmClass);

		void RemoveAlarmClass(int nIndex);

		IRemoteAlarmGroup AddAlarmGroup(string stName, int nCountAlarms);

		IRemoteAlarmGroup InsertAlarmGroup(int nIndex, string stName, int nCountAlarms);

		void RemoveAlarmGroup(int nIndex);
	}
}
