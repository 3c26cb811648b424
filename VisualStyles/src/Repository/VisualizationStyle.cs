/*
 * Holds a style's entries and its localized texts, and moves both between memory and XML. Load
 * checks the root element, then passes every Entry element through SetEntry, which turns the value
 * text into a typed value and reports bad text as a repository exception; Text elements fill the
 * text table afterwards. Save writes the same shape back, so a style that is loaded and then saved
 * can be loaded again. Each entry keeps a reference to its style so that it can look up its own
 * localized key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// A visualization style read from a style file:
	/// <c>&lt;VisualStyle company="..." name="..." version="1.0.0.0"&gt;</c> with one
	/// <c>&lt;Entry key="..." type="Color" value="#FF0000" attributes="a,b"/&gt;</c> per entry
	/// (types as <see cref="VisualizationStyleEntryType"/>; colors as HTML colors, fonts and images
	/// as text) and <c>&lt;Text key="..." language="de" value="..."/&gt;</c> for the localized names.
	/// </summary>
	public class VisualizationStyle : IVisualizationStyle, IVisualizationStyleIdentification, ILocalizationTable
	{
		/// <summary>
		/// A list keeps the entries in order; SetEntry replaces an entry in its slot, so each key
		/// appears at most once here.
		/// </summary>
		private readonly List<IVisualizationStyleEntry> _entries = new List<IVisualizationStyleEntry>();
		/// <summary>
		/// Keyed "language|key", for example "de|Blue". Save splits at the first '|', so a key may
		/// contain '|' but a language may not.
		/// </summary>
		private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

		public VisualizationStyle(string stCompany, string stName, Version version)
		{
			Company = stCompany;
			Name = stName;
			Version = version;
		}

		public string Name { get; set; }
		public string Company { get; set; }
		public Version Version { get; set; }
		public string DisplayName => FormatDisplayName(Company, Name, Version);
		/// <summary>
		/// The name itself is the text key, so a style with no matching Text element shows its
		/// plain name.
		/// </summary>
		public string LocalizedName => GetLocalizedText(Name);
		public string LocalizedCompany => GetLocalizedText(Company);
		public string LocalizedDisplayName => FormatDisplayName(LocalizedCompany, LocalizedName, Version);

		public IVisualizationStyleIdentification Identification => this;
		public ICollection<IVisualizationStyleEntry> StyleEntries => _entries;
		public ILocalizationTable Localization => this;

		/// <summary>"Name, Version (Company)", the form <see cref="VisualizationStylesRepository.ParseDisplayName"/> reads.</summary>
		internal static string FormatDisplayName(string stCompany, string stName, Version version)
		{
			return string.Format("{0}, {1} ({2})", stName, version, stCompany);
		}

		public bool TryGetEntry(string stKey, out IVisualizationStyleEntry entry)
		{
			entry = _entries.FirstOrDefault(e => e.Key == stKey);
			return entry != null;
		}

		/// <summary>Sets the entry of the key, or adds it; the text is read as the type says.</summary>
		/// <exception cref="VisualStylesInvalidStyleDefinitionRepositoryException">the text is no value of that type</exception>
		public void SetEntry(string stKey, VisualizationStyleEntryType type, string stValue, string stAttributes = "")
		{
			// A missing key attribute reaches this check as "", because Load uses GetAttribute.
			if (string.IsNullOrEmpty(stKey))
				throw new VisualStylesInvalidStyleDefinitionRepositoryException("A style entry has no key.");
			// The value is parsed before the list is touched, so bad text throws and the old entry
			// stays.
			Entry entry = new Entry(this, stKey, type, ParseValue(stKey, type, stValue), stAttributes);
			// Replacing in place keeps the entry's position, so Save writes it where it was first
			// defined.
			int i = _entries.FindIndex(e => e.Key == stKey);
			if (i < 0)
				_entries.Add(entry);
			else
				_entries[i] = entry;
		}

		/// <summary>The attributes of an entry of this style, comma-separated; empty for none.</summary>
		public string AttributesOf(IVisualizationStyleEntry entry)
		{
			// An entry that is not this class's Entry has no attributes and gives "".
			return (entry as Entry)?.Attributes ?? string.Empty;
		}

		public string GetLocalizedText(string stKey, out bool bLocalized)
		{
			string stText = null;
			// Under UI culture de-DE the lookup key is "de|" + key. A null key is never looked up
			// and comes back as null.
			bLocalized = stKey != null && _texts.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "|" + stKey, out stText);
			return bLocalized ? stText : stKey;
		}

		public string GetLocalizedText(string stKey)
		{
			bool bLocalized;
			return GetLocalizedText(stKey, out bLocalized);
		}

		private static object ParseValue(string stKey, VisualizationStyleEntryType type, string stValue)
		{
			try
			{
				switch (type)
				{
					// Values are read in the invariant culture. A UDInt of "-1" throws
					// OverflowException, and an empty value throws FormatException; both are
					// wrapped below.
					case VisualizationStyleEntryType.UDInt: return uint.Parse(stValue, CultureInfo.InvariantCulture);
					case VisualizationStyleEntryType.DInt: return int.Parse(stValue, CultureInfo.InvariantCulture);
					case VisualizationStyleEntryType.Color: return ColorTranslator.FromHtml(stValue);
					// Every other type keeps the raw text, and null becomes "".
					default: return stValue ?? string.Empty;
				}
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is ArgumentNullException)
			{
				throw new VisualStylesInvalidStyleDefinitionRepositoryException(
					string.Format("The value '{0}' of the entry '{1}' is no {2}.", stValue, stKey, type), e);
			}
		}

		/// <summary>
		/// Colors are written in the HTML form that ColorTranslator.FromHtml reads back in
		/// ParseValue.
		/// </summary>
		private static string FormatValue(IVisualizationStyleEntry entry)
		{
			if (entry.Value is Color)
				return ColorTranslator.ToHtml((Color)entry.Value);
			// Invariant formatting keeps numbers readable on load whatever the current culture is.
			return Convert.ToString(entry.Value, CultureInfo.InvariantCulture);
		}

		/// <exception cref="VisualStylesInvalidStyleDefinitionRepositoryException">the stream holds no valid style</exception>
		public static VisualizationStyle Load(Stream stream, string stLocation)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				// Only XML syntax errors are wrapped with the location; errors from reading the
				// stream pass through unchanged.
				doc.Load(stream);
			}
			catch (XmlException e)
			{
				throw new VisualStylesInvalidStyleDefinitionRepositoryException(stLocation + ": " + e.Message, e);
			}
			XmlElement root = doc.DocumentElement;
			Version version;
			// Version.TryParse needs at least two parts, so "1.0" is accepted and "1" is rejected.
			if (root.Name != "VisualStyle" || root.GetAttribute("name").Length == 0 || root.GetAttribute("company").Length == 0
				|| !Version.TryParse(root.GetAttribute("version"), out version))
				throw new VisualStylesInvalidStyleDefinitionRepositoryException(stLocation + ": a style needs <VisualStyle> with a company, a name and a version.");
			VisualizationStyle style = new VisualizationStyle(root.GetAttribute("company"), root.GetAttribute("name"), version);
			// GetElementsByTagName also finds nested Entry elements, not only direct children.
			foreach (XmlElement entry in root.GetElementsByTagName("Entry"))
			{
				VisualizationStyleEntryType type;
				// Enum.TryParse also accepts numeric text such as "7", so IsDefined rejects
				// numbers that name no member.
				if (!Enum.TryParse(entry.GetAttribute("type"), out type) || !Enum.IsDefined(typeof(VisualizationStyleEntryType), type))
					throw new VisualStylesInvalidStyleDefinitionRepositoryException(
						string.Format("{0}: the entry '{1}' has the unknown type '{2}'.", stLocation, entry.GetAttribute("key"), entry.GetAttribute("type")));
				// When a key appears twice, the later Entry replaces the earlier one.
				style.SetEntry(entry.GetAttribute("key"), type, entry.GetAttribute("value"), entry.GetAttribute("attributes"));
			}
			// For a duplicate language and key, the last Text element wins.
			foreach (XmlElement text in root.GetElementsByTagName("Text"))
				style._texts[text.GetAttribute("language") + "|" + text.GetAttribute("key")] = text.GetAttribute("value");
			return style;
		}

		public void Save(string stFile)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("VisualStyle");
			doc.AppendChild(root);
			root.SetAttribute("company", Company);
			root.SetAttribute("name", Name);
			root.SetAttribute("version", Version.ToString());
			foreach (Entry entry in _entries)
			{
				XmlElement element = doc.CreateElement("Entry");
				element.SetAttribute("key", entry.Key);
				element.SetAttribute("type", entry.Type.ToString());
				element.SetAttribute("value", FormatValue(entry));
				// An absent attribute reads back as "" in Load, so leaving it out of the file
				// loses nothing.
				if (entry.Attributes.Length > 0)
					element.SetAttribute("attributes", entry.Attributes);
				root.AppendChild(element);
			}
			foreach (KeyValuePair<string, string> text in _texts)
			{
				XmlElement element = doc.CreateElement("Text");
				element.SetAttribute("key", text.Key.Substring(text.Key.IndexOf('|') + 1));
				element.SetAttribute("language", text.Key.Substring(0, text.Key.IndexOf('|')));
				element.SetAttribute("value", text.Value);
				root.AppendChild(element);
			}
			// GetFullPath resolves a relative file name against the current directory before its
			// folder is created.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(stFile)));
			doc.Save(stFile);
		}

		private class Entry : IVisualizationStyleEntry
		{
			private readonly VisualizationStyle _style;

			public Entry(VisualizationStyle style, string stKey, VisualizationStyleEntryType type, object value, string stAttributes)
			{
				_style = style;
				Key = stKey;
				Type = type;
				Value = value;
				Attributes = stAttributes ?? string.Empty;
			}

			public string Key { get; }
			/// <summary>
			/// The entry's key doubles as its text key, falling back to the key itself.
			/// </summary>
			public string LocalizedKey => _style.GetLocalizedText(Key);
			public VisualizationStyleEntryType Type { get; }
			public object Value { get; }
			public string Attributes { get; }

			public bool HasAttribute(string stAtribute)
			{
				// Matching is case-sensitive after trimming, so "a, b" has "b". Empty attributes
				// split into one empty part, so HasAttribute("") is true.
				return Attributes.Split(',').Any(a => a.Trim() == stAtribute);
			}
		}
	}
}
