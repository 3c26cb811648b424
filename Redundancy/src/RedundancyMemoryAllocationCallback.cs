using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The memory allocation of a device that places the redundant memory itself (its device
	/// parameter RedundancyMemoryAllocation is TRUE): the redundancy object then registers the whole
	/// input segment instead of the single areas.
	/// </summary>
	[TypeGuid("{A0F3C5E1-74B2-4D9A-8E61-2B5C9D07F4A3}")]
	public class RedundancyMemoryAllocationCallback
	{
		public const string ParameterName = "RedundancyMemoryAllocation";

		public static Guid TypeGuid => TypeGuidAttribute.FromType(typeof(RedundancyMemoryAllocationCallback)).Guid;
	}
}
