using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// A location from which styles are installed and uninstalled; its position in the collection
	/// sets the lookup priority.
	/// </summary>
	[ReleasedInterface]
	public interface IRepositorySource
	{
		/// <summary>
		/// Gets/sets the name of the repository source
		/// NOTE: must be set using the visual styles repository - i.e. don't call the setter other than using repository internals
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// The root directory where visual style definition files are located, which are
		/// accessible using this source
		/// NOTE: must be set using the visual styles repository - i.e. don't call the setter other than using repository internals
		/// </summary>
		string RootFolder { get; set; }

		/// <summary>
		/// Indictates whether this is a system-wide on machine repository source, that users
		/// are not allowed to remove
		/// </summary>
		bool Internal { get; }

		/// <summary>
		/// Gets the absolute file path for the given identifiable style, relative to <see cref="RootFolder"/>
		/// Throws an exception, if e.g. source is not fully identified yet
		/// </summary>
		/// <param name="ident">Identfication of the style, location to retrieve</param>
		/// <returns>Absolute file path under which the given style is located on the file system</returns>
		string GetFilePath(IVisualizationStyleIdentification ident);
	}
}
