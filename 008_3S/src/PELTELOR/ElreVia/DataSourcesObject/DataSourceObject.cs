using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// A data source of an application; it keeps what the last browse of its remote device brought.
	/// </summary>
	[TypeGuid("{6B0E3F27-D941-4C5A-8E62-1F7A9C03B4D8}")]
	public class DataSourceObject : IDataSourceObject
	{
		public IMetaObject MetaObject { get; set; }

		public bool CanRename => true;

		public IEnumerable<IAdditionalBrowseInfo> LastAdditionalBrowseInfoResult { get; set; }
	}
}
