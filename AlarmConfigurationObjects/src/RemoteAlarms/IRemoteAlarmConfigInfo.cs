namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// What a remote device's alarm configuration is created from: the application of the remote
	/// controller that sends the alarms.
	/// </summary>
	public interface IRemoteAlarmConfigInfo
	{
		string Application { get; }
	}
}
