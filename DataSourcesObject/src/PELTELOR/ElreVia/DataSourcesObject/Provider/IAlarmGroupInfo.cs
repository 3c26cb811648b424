namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>
	/// An alarm group that a remote application has, with the number of its alarms.
	/// </summary>
	public interface IAlarmGroupInfo
	{
		string Name { get; }

		int CountAlarms { get; }
	}
}
