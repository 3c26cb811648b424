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

		/// <summary>The remote variables that the data source maps to local ones.</summary>
		IMappingInformation Mapping { get; }

		/// <summary>The settings of its provider; null while it has none.</summary>
		IProviderSettings ProviderSettings { get; }

		/// <summary>The variable paths that the controller updates without being asked.</summary>
		IDictionary<string, bool> UpdateByDefault { get; }

		/// <summary>Whether the data source was changed by a browse (its generated types, text lists and images are then made anew).</summary>
		bool AfterBrowse { get; }

		/// <summary>The text lists of the remote alarm configurations of the last browse; null before any browse.</summary>
		IEnumerable<IAlarmConfigTextListInfo> AlarmConfigTextListInfo { get; }

		/// <summary>The image pools that the remote alarm configurations of the last browse refer to; null before any browse.</summary>
		IEnumerable<IImagePoolInfo> AlarmConfigReferencedImages { get; }
	}
}
