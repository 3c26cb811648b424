namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>An image pool that a remote alarm configuration refers to.</summary>
	public interface IImagePoolInfo
	{
		string Name { get; }

		IImagePoolItemInfo[] GetImagePoolItems();
	}
}
