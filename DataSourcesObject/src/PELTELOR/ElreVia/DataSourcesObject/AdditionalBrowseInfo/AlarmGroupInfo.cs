/*
 * Holds an alarm group's name and its number of alarms for browsing, read from an XML node; a node
 * without a name attribute gives null.
 */
using System.Xml;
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

		/// <summary>From &lt;alarmgroup name="..."&gt; with one &lt;alarm/&gt; per alarm; null without a name.</summary>
		internal static AlarmGroupInfo CreateInstance(XmlNode xmlNode)
		{
			XmlNode xmlNodeName = xmlNode.Attributes.GetNamedItem("name");
			// Only direct alarm children count: a group with three alarm child elements gets
			// CountAlarms 3.
			return xmlNodeName != null ? new AlarmGroupInfo(xmlNodeName.Value, xmlNode.SelectNodes("alarm").Count) : null;
		}
	}
}
