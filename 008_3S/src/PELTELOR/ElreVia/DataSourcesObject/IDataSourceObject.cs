using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// A data source: the link of an application to a remote device, named like that device.
	/// </summary>
	public interface IDataSourceObject : IObject
	{
		/// <summary>What the last browse of the remote device brought besides the variables; null before any browse.</summary>
		IEnumerable<IAdditionalBrowseInfo> LastAdditionalBrowseInfoResult { get; }
	}
}
