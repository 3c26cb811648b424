/*
 * Holds an image pool's name and its items; GetImagePoolItems hands back the very array given to
 * the constructor.
 */
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class ImagePoolInfo : IImagePoolInfo
	{
		private readonly IImagePoolItemInfo[] _items;

		public ImagePoolInfo(string stName, IImagePoolItemInfo[] items)
		{
			Name = stName;
			_items = items;
		}

		public string Name { get; }

		public IImagePoolItemInfo[] GetImagePoolItems() => _items;
	}
}
