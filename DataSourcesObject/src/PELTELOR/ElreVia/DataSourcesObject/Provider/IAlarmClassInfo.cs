namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>
	/// An alarm class that a remote application has.
	/// </summary>
	public interface IAlarmClassInfo
	{
		string Name { get; }
	}
}
