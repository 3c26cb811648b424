/*
 * Holds one trend recording's name for browsing. The constructor is private, so objects come only
 * from CreateInstance, which gives null without a name attribute.
 */
using System.Xml;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class TrendRecordingInfo : ITrendRecordingInfo
	{
		private TrendRecordingInfo(string stName)
		{
			Name = stName;
		}

		public string Name { get; }

		/// <summary>From &lt;trendrecording name="..."/&gt;; null without a name.</summary>
		internal static TrendRecordingInfo CreateInstance(XmlNode xmlNode)
		{
			XmlNode xmlNodeName = xmlNode.Attributes.GetNamedItem("name");
			return xmlNodeName != null ? new TrendRecordingInfo(xmlNodeName.Value) : null;
		}
	}
}
