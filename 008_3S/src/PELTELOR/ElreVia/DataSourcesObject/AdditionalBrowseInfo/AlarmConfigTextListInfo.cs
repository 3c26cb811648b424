using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class AlarmConfigTextListInfo : IAlarmConfigTextListInfo
	{
		public AlarmConfigTextListInfo(string stApplication)
		{
			Application = stApplication;
		}

		public string Application { get; }
	}
}
