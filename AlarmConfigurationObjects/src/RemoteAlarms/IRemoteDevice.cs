namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// A remote device (named like the data source that links to it) and its alarm configuration.
	/// </summary>
	public interface IRemoteDevice
	{
		string Name { get; }

		IRemoteAlarmConfiguration AlarmConfiguration { get; }
	}
}
