/*
 * Builds a manifest component from its XML. It checks which child elements may appear, then reads
 * the general data, the ids it requires, its items and, recursively, its child components. Each
 * child is registered with the package as soon as it is built. Required ids stay plain numbers
 * until RequiredComponents resolves them through the package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// A component of a manifest:
	/// &lt;Component&gt;&lt;General&gt;&lt;Id&gt;1&lt;/Id&gt;&lt;Name&gt;..&lt;/Name&gt;&lt;Description&gt;..&lt;/Description&gt;&lt;Selectable&gt;true&lt;/Selectable&gt;&lt;SelectedByDefault&gt;true&lt;/SelectedByDefault&gt;&lt;/General&gt;
	/// &lt;Dependencies&gt;&lt;Required&gt;2&lt;/Required&gt;&lt;/Dependencies&gt;&lt;Items&gt;..&lt;/Items&gt;&lt;Components&gt;..&lt;/Components&gt;&lt;/Component&gt;
	/// </summary>
	[Serializable]
	internal class Component : AbstractAnnotation, IComponent, IPackageDesignEntity
	{
		private readonly Package _package;

		internal Component(XmlElement element, Package package, Component parent)
		{
			_package = package;
			Parent = parent;
			// Any other child element, or any attribute, fails the read; each section below is
			// checked the same way.
			XmlHelper.CheckAllowedElementsNoAttributes(element, new[] { "General", "Dependencies", "Items", "Components" });
			XmlElement general = XmlHelper.GetRequiredSingleElement(element, "General");
			XmlHelper.CheckAllowedElementsNoAttributes(general, new[] { "Id", "Name", "Description", "Selectable", "SelectedByDefault", "Annotation" });
			Id = XmlHelper.GetRequiredIntElement(general, "Id");
			Name = XmlHelper.GetRequiredLocalizedStringElement(general, "Name", package.StringTable);
			// When absent, the description falls back to an empty string and both selection flags
			// to true.
			Description = XmlHelper.GetOptionalLocalizedStringElement(general, "Description", string.Empty, package.StringTable);
			Selectable = XmlHelper.GetOptionalBoolElement(general, "Selectable", true);
			SelectedByDefault = XmlHelper.GetOptionalBoolElement(general, "SelectedByDefault", true);
			_stAnnotation = XmlHelper.GetOptionalStringElement(general, "Annotation");

			List<int> required = new List<int>();
			XmlElement dependencies = XmlHelper.GetOptionalSingleElement(element, "Dependencies");
			if (dependencies != null)
			{
				XmlHelper.CheckAllowedElementsNoAttributes(dependencies, new[] { "Required" });
				// Each Required element's content must be an integer; duplicates are kept as
				// written.
				foreach (XmlElement requiredElement in XmlHelper.Elements(dependencies))
					required.Add(XmlHelper.GetIntValue(requiredElement));
			}
			RequiredComponentIds = required.ToArray();

			List<IItem> items = new List<IItem>();
			XmlElement itemsElement = XmlHelper.GetOptionalSingleElement(element, "Items");
			if (itemsElement != null)
			{
				XmlHelper.CheckAllowedElementsNoAttributes(itemsElement, Item.Kinds);
				// Items are built in document order, with this component as their owner.
				foreach (XmlElement itemElement in XmlHelper.Elements(itemsElement))
					items.Add(Item.Create(itemElement, this));
			}
			Items = items.ToArray();

			List<IComponent> children = new List<IComponent>();
			XmlElement componentsElement = XmlHelper.GetOptionalSingleElement(element, "Components");
			if (componentsElement != null)
			{
				XmlHelper.CheckAllowedElementsNoAttributes(componentsElement, new[] { "Component" });
				foreach (XmlElement childElement in XmlHelper.Elements(componentsElement))
				{
					// A child builds and registers its own children inside its constructor before
					// it is registered here, so descendants reach the package before their parent.
					// This component itself is not registered here.
					Component child = new Component(childElement, package, this);
					package.RegisterComponent(child);
					children.Add(child);
				}
			}
			ChildComponents = children.ToArray();
		}

		internal Package Package => _package;

		internal Component Parent { get; }

		public int Id { get; internal set; }

		public ILocalizedString Name { get; }

		public ILocalizedString Description { get; }

		public bool Selectable { get; }

		public bool SelectedByDefault { get; }

		public IItem[] Items { get; }

		public IComponent[] ChildComponents { get; }

		internal int[] RequiredComponentIds { get; set; }

		/// <summary>Throws where the package holds no component of a required id.</summary>
		public IComponent[] RequiredComponents
		{
			get
			{
				// Resolved on each read, so an unknown id fails only when this property is read,
				// not when the manifest is loaded. The message names the missing id and this
				// component's id.
				return RequiredComponentIds.Select(nId => _package.FindComponent(nId)
					?? throw new XmlSchemaException(string.Format(Properties.Resources.UnknownRequiredComponent, nId, Id))).ToArray();
			}
		}

		public override string ToString() => Name.LocalizedString;
	}
}
