namespace PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms
{
	/// <summary>
	/// An alarm class of a remote application and the local alarm class it is mapped to.
	/// </summary>
	public interface IRemoteAlarmClass
	{
		string Name { get; }

		string MappedLocalAlarmClass { get; }
	}
}
