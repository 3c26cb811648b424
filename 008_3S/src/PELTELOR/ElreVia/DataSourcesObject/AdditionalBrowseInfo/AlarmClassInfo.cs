using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class AlarmClassInfo : IAlarmClassInfo
	{
		public AlarmClassInfo(string stName)
		{
			Name = stName;
		}

		public string Name { get; }
	}
}
