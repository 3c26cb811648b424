/*
 * Holds one font name for browsing. The constructor is private, so objects come only from
 * CreateInstance, which gives null for a node without a name attribute.
 */
using System.Xml;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class FontInfo : IFontInfo
	{
		private FontInfo(string stName)
		{
			Name = stName;
		}

		public string Name { get; }

		/// <summary>From &lt;font name="..."/&gt;; null without a name.</summary>
		internal static FontInfo CreateInstance(XmlNode xmlNode)
		{
			XmlNode xmlNodeName = xmlNode.Attributes.GetNamedItem("name");
			return xmlNodeName != null ? new FontInfo(xmlNodeName.Value) : null;
		}
	}
}
