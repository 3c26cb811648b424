using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo;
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

		public MappingInformation MappingInformation { get; } = new MappingInformation();

		public IMappingInformation Mapping => MappingInformation;

		public IProviderSettings ProviderSettings { get; set; }

		public IDictionary<string, bool> UpdateByDefault { get; } = new Dictionary<string, bool>();

		public bool AfterBrowse { get; set; }

		/// <summary>The cycle in which the variables are read from the remote device, in milliseconds.</summary>
		public uint UpdateRate { get; set; } = 200;

		public IEnumerable<IAlarmConfigTextListInfo> AlarmConfigTextListInfo => LastAdditionalBrowseInfoResult?.OfType<IAlarmConfigTextListInfo>();

		public IEnumerable<IImagePoolInfo> AlarmConfigReferencedImages =>
			LastAdditionalBrowseInfoResult?.OfType<AlarmConfigInfo>().Where(a => a.ImagePools != null).SelectMany(a => a.ImagePools);

		/// <summary>The code generation of the provider that the settings belong to.</summary>
		internal IProviderCodegeneration GetProviderCodeGen(IProviderSettings settings) => Common.GetProviderBySettings(settings).CreateCodegeneration();
	}
}
