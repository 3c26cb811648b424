namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>
	/// The alarm configuration of a remote application as its device sent it.
	/// </summary>
	public interface IAlarmConfigInfo : IAdditionalBrowseInfo
	{
		string Application { get; }

		IAlarmClassInfo[] GetAlarmClasses();

		IAlarmGroupInfo[] GetAlarmGroups();
	}
}
