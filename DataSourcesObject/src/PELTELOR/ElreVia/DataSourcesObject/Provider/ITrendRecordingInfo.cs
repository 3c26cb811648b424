namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>A trend recording of a remote application.</summary>
	public interface ITrendRecordingInfo
	{
		string Name { get; }
	}
}
