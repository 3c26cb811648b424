namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>The trend recordings of a remote application.</summary>
	public interface ITrendRecordingManagerInfo : IAdditionalBrowseInfo
	{
		string Application { get; }

		ITrendRecordingInfo[] GetTrendRecordings();
	}
}
