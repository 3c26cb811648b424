namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>The applications of a remote device.</summary>
	public interface IApplicationInfo : IAdditionalBrowseInfo
	{
		string[] Applications { get; }
	}
}
