namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>An image of a remote image pool with the content of its file.</summary>
	public interface IImagePoolItemInfo
	{
		string ID { get; }

		string FileID { get; }

		byte[] FileContent { get; }
	}
}
