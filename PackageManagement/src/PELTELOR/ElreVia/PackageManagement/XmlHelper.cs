/*
 * Provides the strict readers used to parse manifest XML. Each value is the trimmed text of a
 * uniquely named child element. Any shape problem, whether an unexpected attribute or child, a
 * duplicate, a missing required element or an unparsable value, is raised as an XmlSchemaException
 * with a message from the resources. Optional readers return null or the given default when the
 * element is absent, while required readers throw. Localized texts and paths pass through
 * ToLocalizedString, which turns "$(Id)" into a string-table lookup and anything else into plain
 * text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// Reads the elements of a manifest. Values are the texts of child elements without attributes;
	/// a localized text is either the text itself or "$(Id)", an entry of the string table.
	/// </summary>
	internal static class XmlHelper
	{
		/// <summary>
		/// Only element children count, so text, comment and whitespace nodes are skipped by every
		/// reader.
		/// </summary>
		internal static IEnumerable<XmlElement> Elements(XmlElement element) => element.ChildNodes.OfType<XmlElement>();

		/// <summary>Throws where the element has attributes or a child element of another name.</summary>
		internal static void CheckAllowedElementsNoAttributes(XmlElement element, string[] allowed)
		{
			// Only the first attribute is named in the message.
			if (element.Attributes.Count > 0)
				throw new XmlSchemaException(string.Format(Properties.Resources.UnexpectedAttribute, element.Attributes[0].Name, element.Name));
			foreach (XmlElement child in Elements(element))
			{
				// Names are compared exactly and case-sensitively, including any prefix.
				if (Array.IndexOf(allowed, child.Name) < 0)
					throw new XmlSchemaException(string.Format(Properties.Resources.UnexpectedElement, child.Name, element.Name));
			}
		}

		internal static XmlElement GetOptionalSingleElement(XmlElement element, string stName)
		{
			// An element present twice throws even for optional values, so no value is ever picked
			// silently from duplicates.
			XmlElement[] found = Elements(element).Where(e => e.Name == stName).ToArray();
			if (found.Length > 1)
				throw new XmlSchemaException(string.Format(Properties.Resources.ElementMoreThanOnce, stName, element.Name));
			return found.FirstOrDefault();
		}

		internal static XmlElement GetRequiredSingleElement(XmlElement element, string stName)
		{
			XmlElement found = GetOptionalSingleElement(element, stName);
			if (found == null)
				throw new XmlSchemaException(string.Format(Properties.Resources.ElementMissing, stName, element.Name));
			return found;
		}

		internal static string GetOptionalStringElement(XmlElement element, string stName)
		{
			// An absent element gives null, while a present but empty one gives an empty string
			// after trimming.
			return GetOptionalSingleElement(element, stName)?.InnerText.Trim();
		}

		internal static string GetRequiredStringElement(XmlElement element, string stName)
		{
			return GetRequiredSingleElement(element, stName).InnerText.Trim();
		}

		internal static Guid GetRequiredGuidElement(XmlElement element, string stName)
		{
			string stValue = GetRequiredStringElement(element, stName);
			Guid guid;
			if (!Guid.TryParse(stValue, out guid))
				throw new XmlSchemaException(string.Format(Properties.Resources.InvalidValue, stValue, stName));
			return guid;
		}

		internal static Version GetRequiredVersionElement(XmlElement element, string stName)
		{
			return ParseVersion(GetRequiredStringElement(element, stName), stName);
		}

		internal static Version GetOptionalVersionElement(XmlElement element, string stName, Version defaultValue)
		{
			string stValue = GetOptionalStringElement(element, stName);
			return stValue == null ? defaultValue : ParseVersion(stValue, stName);
		}

		internal static int GetRequiredIntElement(XmlElement element, string stName)
		{
			return GetIntValue(GetRequiredSingleElement(element, stName));
		}

		internal static int GetIntValue(XmlElement element)
		{
			string stValue = element.InnerText.Trim();
			int n;
			// Parsing uses the invariant culture and allows surrounding whitespace and a leading
			// sign, so "-3" is read but "1,000" throws.
			if (!int.TryParse(stValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
				throw new XmlSchemaException(string.Format(Properties.Resources.InvalidValue, stValue, element.Name));
			return n;
		}

		internal static bool GetOptionalBoolElement(XmlElement element, string stName, bool bDefault)
		{
			string stValue = GetOptionalStringElement(element, stName);
			if (stValue == null)
				return bDefault;
			bool b;
			// This accepts "true" or "false" in any letter case, but not "1" or "yes".
			if (!bool.TryParse(stValue, out b))
				throw new XmlSchemaException(string.Format(Properties.Resources.InvalidValue, stValue, stName));
			return b;
		}

		internal static ILocalizedString GetRequiredLocalizedStringElement(XmlElement element, string stName, StringTable table)
		{
			return ToLocalizedString(GetRequiredStringElement(element, stName), table);
		}

		internal static ILocalizedString GetOptionalLocalizedStringElement(XmlElement element, string stName, string stDefault, StringTable table)
		{
			string stValue = GetOptionalStringElement(element, stName);
			if (stValue == null)
				return stDefault == null ? null : new LocalizedText(stDefault);
			return ToLocalizedString(stValue, table);
		}

		/// <summary>A file of the package: its path, or "$(Id)" for a string whose texts are the paths per culture.
		/// With the package's file references checked, the neutral file must exist.</summary>
		internal static ILocalizedPath GetOptionalLocalizedPathElement(XmlElement element, string stName, ILocalizedPath defaultValue, Package package)
		{
			string stValue = GetOptionalStringElement(element, stName);
			// Here an empty element counts as absent, unlike in the string readers.
			if (string.IsNullOrEmpty(stValue))
				return defaultValue;
			LocalizedFile path = new LocalizedFile(package, ToLocalizedString(stValue, package.StringTable));
			// Only the neutral file is checked, and only when the package asks for its file
			// references to be checked.
			if (package.CheckFileReferences && !File.Exists(path.NeutralPath.ExtractedLocalPath))
				throw new XmlSchemaException(string.Format(Properties.Resources.FileNotFound, path.NeutralPath.RelativePath));
			return path;
		}

		/// <summary>An icon file of the package (its path relative to the base directory).</summary>
		internal static Icon GetOptionalIconElement(XmlElement element, string stName, Icon defaultValue, string stBaseDir)
		{
			string stValue = GetOptionalStringElement(element, stName);
			// Without a base directory the file cannot be located, so the default is returned even
			// when the element names a file.
			if (string.IsNullOrEmpty(stValue) || string.IsNullOrEmpty(stBaseDir))
				return defaultValue;
			// Path.Combine returns the value alone when it is rooted, so an absolute path does not
			// use the base directory.
			string stPath = Path.Combine(stBaseDir, stValue);
			if (!File.Exists(stPath))
				throw new XmlSchemaException(string.Format(Properties.Resources.FileNotFound, stValue));
			return new Icon(stPath);
		}

		private static ILocalizedString ToLocalizedString(string stValue, StringTable table)
		{
			// For "$(Title)", which has length 8, Substring(2, 5) yields the key "Title"; a value
			// that only starts with "$(" or only ends with ")" stays literal text.
			if (stValue.StartsWith("$(", StringComparison.Ordinal) && stValue.EndsWith(")", StringComparison.Ordinal))
				return table.Get(stValue.Substring(2, stValue.Length - 3));
			return new LocalizedText(stValue);
		}

		private static Version ParseVersion(string stValue, string stName)
		{
			Version version;
			if (!Version.TryParse(stValue, out version))
				throw new XmlSchemaException(string.Format(Properties.Resources.InvalidValue, stValue, stName));
			return version;
		}
	}
}
