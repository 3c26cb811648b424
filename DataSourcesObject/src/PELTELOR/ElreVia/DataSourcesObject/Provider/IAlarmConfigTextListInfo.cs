namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>The text lists of the alarm configuration of a remote application.</summary>
	public interface IAlarmConfigTextListInfo : IAdditionalBrowseInfo
	{
		string Application { get; }

		ITextListInfo[] GetTextLists();
	}
}
