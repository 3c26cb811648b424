using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class AlarmGroupInfo : IAlarmGroupInfo
	{
		public AlarmGroupInfo(string stName, int nCountAlarms)
		{
			Name = stName;
			CountAlarms = nCountAlarms;
		}

		public string Name { get; }

		public int CountAlarms { get; }
	}
}
