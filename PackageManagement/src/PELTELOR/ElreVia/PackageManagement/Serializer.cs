/*
 * Turns a Package into an XML manifest and saves it as package.manifest in the package's base
 * directory. The root holds a Strings table, General data, target directory definitions and the
 * component tree, and AddComponent recurses into child components. Localized texts go into the
 * Strings table and are referred to as $(Id), while neutral-only texts are written inline. Null
 * values produce no element. Only TargetDirectoryDefinition, Component and Item instances are
 * written, because OfType skips other implementations.
 */
using System.IO;
using System.Linq;
using System.Xml;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>Writes the manifest of a package (package.manifest in its base directory) as XmlHelper reads it.</summary>
	internal static class Serializer
	{
		internal static void CreatePackageManifest(Package package)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Package");
			document.AppendChild(root);
			// Strings is created first so that it comes before General in the document; it is
			// removed at the end if no localized text was added.
			XmlElement strings = Element(root, "Strings");
			XmlElement general = Element(root, "General");
			// The B format writes the GUID in braces.
			Add(general, "Id", package.Id.ToString("B"));
			Add(general, "Version", package.Version?.ToString());
			Text(strings, general, "Name", package.Name);
			Text(strings, general, "Vendor", package.Vendor);
			Text(strings, general, "Copyright", package.Copyright);
			Text(strings, general, "Description", package.Description);
			Add(general, "HTML", package.Html?.NeutralPath.RelativePath);
			Add(general, "LicenseAgreement", package.LicenseAgreement?.NeutralPath.RelativePath);
			Add(general, "ReadMe", package.ReadMe?.NeutralPath.RelativePath);
			Add(general, "RequiredInstallerVersion", package.RequiredInstallerVersion?.ToString());
			Add(general, "Annotation", package.Annotation);
			Add(general, "Build", package.Build);
			XmlElement definitions = Element(root, "TargetDirectoryDefinitions");
			// OfType skips definitions of any other implementation.
			foreach (TargetDirectoryDefinition definition in package.GetTargetDirectoryDefinitions().OfType<TargetDirectoryDefinition>())
			{
				XmlElement element = Element(definitions, "TargetDirectoryDefinition");
				Add(element, "Id", definition.Id.ToString());
				Text(strings, element, "Name", definition.Name);
				// The unexpanded form is written, not the expanded directory.
				Add(element, "DefaultDirectory", definition.DefaultDirectoryUnexpanded);
			}
			XmlElement components = Element(root, "Components");
			foreach (Component component in package.Components.OfType<Component>())
				AddComponent(strings, components, component);
			if (!strings.HasChildNodes)
				root.RemoveChild(strings);
			// Creates the base directory if needed; Save replaces an existing manifest.
			Directory.CreateDirectory(package.BaseDirectory);
			document.Save(Path.Combine(package.BaseDirectory, "package.manifest"));
		}

		private static void AddComponent(XmlElement strings, XmlElement parent, Component component)
		{
			XmlElement element = Element(parent, "Component");
			XmlElement general = Element(element, "General");
			Add(general, "Id", component.Id.ToString());
			Text(strings, general, "Name", component.Name);
			Text(strings, general, "Description", component.Description);
			Add(general, "Selectable", component.Selectable ? "true" : "false");
			Add(general, "SelectedByDefault", component.SelectedByDefault ? "true" : "false");
			// The Dependencies element is left out when there are none, as is the child Components
			// element below.
			if (component.RequiredComponentIds.Length > 0)
			{
				XmlElement dependencies = Element(element, "Dependencies");
				foreach (int nId in component.RequiredComponentIds)
					Add(dependencies, "Required", nId.ToString());
			}
			XmlElement items = Element(element, "Items");
			foreach (Item item in component.Items.OfType<Item>())
			{
				// The element name comes from the item's kind text, and its path is relative to
				// the package.
				XmlElement itemElement = Element(items, item.GetKindText());
				Add(itemElement, "Path", item.RelativePath);
				// Only items that need a target directory carry its id.
				if (item is IItemRequiresTargetDirectory withTarget)
					Add(itemElement, "TargetDirectoryId", withTarget.TargetDirectoryId.ToString());
			}
			if (component.ChildComponents.Length > 0)
			{
				XmlElement children = Element(element, "Components");
				foreach (Component child in component.ChildComponents.OfType<Component>())
					AddComponent(strings, children, child);
			}
		}

		/// <summary>A text: as it is where it has no cultures, else as "$(Id)" of a new string of the table.</summary>
		private static void Text(XmlElement strings, XmlElement parent, string stName, ILocalizedString text)
		{
			if (text == null)
				return;
			// A text with no cultures is written inline as its neutral string.
			if (text.DefinedCultures == null || text.DefinedCultures.Length == 0)
			{
				Add(parent, stName, text.NeutralString);
				return;
			}
			// Strings holds only String elements, so ids run S1, S2, ... in the order they are
			// written; the third localized text gets S3, and its field reads $(S3).
			string stId = "S" + (strings.ChildNodes.Count + 1);
			XmlElement entry = Element(strings, "String");
			Add(entry, "Id", stId);
			Add(entry, "Neutral", text.NeutralString);
			foreach (System.Globalization.CultureInfo culture in text.DefinedCultures)
			{
				XmlElement localized = Element(entry, "Localized");
				Add(localized, "Culture", culture.Name);
				Add(localized, "Text", text.GetLocalizedString(culture));
			}
			Add(parent, stName, "$(" + stId + ")");
		}

		private static XmlElement Element(XmlElement parent, string stName)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(stName);
			parent.AppendChild(element);
			return element;
		}

		/// <summary>A value element; none for a null value.</summary>
		private static void Add(XmlElement parent, string stName, string stText)
		{
			// A null text writes no element, so optional fields simply do not appear in the
			// manifest.
			if (stText != null)
				Element(parent, stName).InnerText = stText;
		}
	}
}
