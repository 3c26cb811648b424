/*
 * Holds one serialized setting of a redundancy configuration, the Profibus flag, which is false
 * until set.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	[TypeGuid("{E52A9C07-3F18-4D6B-8C24-90B7A1F36E58}")]
	public class RedundancySettings : GenericObject2, IRedundancySettings
	{
		[DefaultSerialization("Profibus")]
		[StorageVersion("3.4.0.0")]
		private bool _bProfibus;

		public bool Profibus
		{
			get { return _bProfibus; }
			set { _bProfibus = value; }
		}
	}
}
