namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>A font that a remote alarm configuration uses.</summary>
	public interface IFontInfo
	{
		string Name { get; }
	}
}
