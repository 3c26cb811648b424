namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>
	/// A piece of what a data source's last browse of its remote device brought besides the
	/// variables (for example the remote application's alarm configuration).
	/// </summary>
	public interface IAdditionalBrowseInfo
	{
		/// <summary>The declarations that this piece adds to the data source's constant list (ST, one a line); null or empty for none.</summary>
		string GetGVLDeclarationSTSnippet();
	}
}
