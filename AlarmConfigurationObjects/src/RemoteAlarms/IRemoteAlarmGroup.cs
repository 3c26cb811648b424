namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// An alarm group of a remote application with the number of its alarms.
	/// </summary>
	public interface IRemoteAlarmGroup
	{
		string Name { get; }

		int CountAlarms { get; }
	}
}
