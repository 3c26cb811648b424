using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	/// <summary>
	/// The alarm configuration of a remote application: its alarm classes and groups.
	/// </summary>
	public sealed class AlarmConfigInfo : IAlarmConfigInfo
	{
		private readonly IAlarmClassInfo[] _alarmClasses;
		private readonly IAlarmGroupInfo[] _alarmGroups;

		public AlarmConfigInfo(string stApplication, IAlarmClassInfo[] alarmClasses, IAlarmGroupInfo[] alarmGroups)
		{
			Application = stApplication;
			_alarmClasses = alarmClasses;
			_alarmGroups = alarmGroups;
		}

		public string Application { get; }

		public IAlarmClassInfo[] GetAlarmClasses() => _alarmClasses;

		public IAlarmGroupInfo[] GetAlarmGroups() => _alarmGroups;
	}
}
