using System.Xml;
using PELTELOR.ElreVia.ImagePool;

namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>
	/// Turns what a remote device sends on a browse (its alarm configuration and trend recordings as XML) into browse info.
	/// </summary>
	public interface IAdditionalBrowseInfoHelper
	{
		IApplicationInfo GetApplicationInfo(string[] stApplications);

		IAlarmConfigInfo GetAlarmConfigInfo(XmlDocument xml);

		ITrendRecordingManagerInfo GetTrendRecordingInfo(XmlDocument xml);

		IAlarmConfigTextListInfo CreateAlarmConfigTextListInfo(string stApplication);

		IImagePoolInfo CreateImagePoolInfo(string stName, IImagePoolItemInfo[] imagePoolItemInfo);

		IImagePoolItemInfo CreateImagePoolItemInfo(IImagePoolItem item, IImagePoolObject imagePool);
	}
}
