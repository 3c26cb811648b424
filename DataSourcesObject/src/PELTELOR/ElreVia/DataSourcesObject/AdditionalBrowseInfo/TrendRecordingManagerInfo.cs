/*
 * Holds an application's name with its trend recordings. It hands back the given array as it is
 * and offers no GVL declaration snippet, returning null.
 */
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class TrendRecordingManagerInfo : ITrendRecordingManagerInfo
	{
		private readonly ITrendRecordingInfo[] _trendRecordings;

		public TrendRecordingManagerInfo(string stApplication, ITrendRecordingInfo[] trendRecordings)
		{
			Application = stApplication;
			_trendRecordings = trendRecordings;
		}

		public string Application { get; }

		public ITrendRecordingInfo[] GetTrendRecordings() => _trendRecordings;

		public string GetGVLDeclarationSTSnippet() => null;
	}
}
