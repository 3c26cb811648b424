using System;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// A GVL or program that is not redundant: registered by its object, or (a default area) by its
	/// name and type.
	/// </summary>
	public interface INonRedundantArea : IRegisteredArea
	{
		long Id { get; }

		Guid ObjectGuid { get; }

		string Name { get; }

		ObjectType ObjectType { get; }

		/// <summary>Whether the device description gave the area.</summary>
		bool FromDevDesc { get; }
	}
}
