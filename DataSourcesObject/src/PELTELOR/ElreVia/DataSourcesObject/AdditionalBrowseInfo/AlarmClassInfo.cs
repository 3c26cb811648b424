/*
 * Holds the name of one alarm class for browsing. The name is given directly or read from an XML
 * node's name attribute; a node without that attribute gives null.
 */
using System.Xml;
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

		/// <summary>From &lt;alarmclass name="..."/&gt;; null without a name.</summary>
		internal static AlarmClassInfo CreateInstance(XmlNode xmlNode)
		{
			XmlNode xmlNodeName = xmlNode.Attributes.GetNamedItem("name");
			return xmlNodeName != null ? new AlarmClassInfo(xmlNodeName.Value) : null;
		}
	}
}
