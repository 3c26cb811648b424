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

		/// <summary>The browse that the stand-in reads brings no text lists.</summary>
		public ITextListInfo[] GetTextLists() => new ITextListInfo[0];

		public string GetGVLDeclarationSTSnippet() => null;
	}
}
