using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// The texts of a manifest that differ per culture, by id:
	/// &lt;String&gt;&lt;Id&gt;..&lt;/Id&gt;&lt;Neutral&gt;..&lt;/Neutral&gt;&lt;Localized&gt;&lt;Culture&gt;de&lt;/Culture&gt;&lt;Text&gt;..&lt;/Text&gt;&lt;/Localized&gt;..&lt;/String&gt;.
	/// An element of the manifest names one as "$(Id)".
	/// </summary>
	[Serializable]
	internal class StringTable
	{
		private readonly Dictionary<string, LocalizedText> _strings = new Dictionary<string, LocalizedText>();

		internal void Parse(XmlElement stringsElement)
		{
			XmlHelper.CheckAllowedElementsNoAttributes(stringsElement, new[] { "String" });
			foreach (XmlElement stringElement in XmlHelper.Elements(stringsElement))
			{
				XmlHelper.CheckAllowedElementsNoAttributes(stringElement, new[] { "Id", "Neutral", "Localized" });
				string stId = XmlHelper.GetRequiredStringElement(stringElement, "Id");
				if (_strings.ContainsKey(stId))
					throw new XmlSchemaException(string.Format(Properties.Resources.DuplicateString, stId));
				Dictionary<CultureInfo, string> texts = new Dictionary<CultureInfo, string>();
				foreach (XmlElement localized in stringElement.GetElementsByTagName("Localized"))
				{
					XmlHelper.CheckAllowedElementsNoAttributes(localized, new[] { "Culture", "Text" });
					texts[new CultureInfo(XmlHelper.GetRequiredStringElement(localized, "Culture"))] = XmlHelper.GetOptionalStringElement(localized, "Text") ?? string.Empty;
				}
				_strings[stId] = new LocalizedText(XmlHelper.GetOptionalStringElement(stringElement, "Neutral") ?? string.Empty, texts);
			}
		}

		/// <summary>The string of the id; throws where the table has none.</summary>
		internal ILocalizedString Get(string stId)
		{
			LocalizedText text;
			if (!_strings.TryGetValue(stId, out text))
				throw new XmlSchemaException(string.Format(Properties.Resources.UnknownString, stId));
			return text;
		}
	}

	/// <summary>The localized files that the package designer keeps beside the strings.</summary>
	[Serializable]
	internal class FileTable
	{
	}
}
