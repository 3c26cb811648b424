/*
 * Holds one target directory declared in a package manifest. The constructor rejects attributes
 * and unknown child elements. It then reads a required integer id, a name resolved through the
 * package's string table, a required default directory kept as written, and an optional
 * annotation. Environment variables are expanded every time DefaultDirectory is read, so the
 * result follows the current environment.
 */
using System;
using System.Xml;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>
	/// &lt;TargetDirectoryDefinition&gt;&lt;Id&gt;1&lt;/Id&gt;&lt;Name&gt;..&lt;/Name&gt;&lt;DefaultDirectory&gt;%TEMP%\Examples&lt;/DefaultDirectory&gt;&lt;/TargetDirectoryDefinition&gt;
	/// </summary>
	[Serializable]
	internal class TargetDirectoryDefinition : AbstractAnnotation, ITargetDirectoryDefinition, IPackageDesignEntity
	{
		private readonly string _stDefaultDirectory;

		internal TargetDirectoryDefinition(XmlElement element, Package package)
		{
			XmlHelper.CheckAllowedElementsNoAttributes(element, new[] { "Id", "Name", "DefaultDirectory", "Annotation" });
			Id = XmlHelper.GetRequiredIntElement(element, "Id");
			Name = XmlHelper.GetRequiredLocalizedStringElement(element, "Name", package.StringTable);
			_stDefaultDirectory = XmlHelper.GetRequiredStringElement(element, "DefaultDirectory");
			_stAnnotation = XmlHelper.GetOptionalStringElement(element, "Annotation");
		}

		public int Id { get; internal set; }

		public ILocalizedString Name { get; }

		public string DefaultDirectory => Common.ExpandEnvironmentVariables(_stDefaultDirectory);

		internal string DefaultDirectoryUnexpanded => _stDefaultDirectory;
	}
}
