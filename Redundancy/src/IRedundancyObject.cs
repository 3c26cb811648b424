using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The redundancy configuration of an application: the memory areas that the redundancy library
	/// keeps in step between the two controllers, and the objects that it leaves out.
	/// </summary>
	public interface IRedundancyObject : IObject
	{
		void HandleRenamed();

		List<IRedundantArea> RedundantAreas { get; }

		List<INonRedundantArea> NonRedundantAreas { get; }

		/// <summary>Registers the area from the address stStart with nSize bytes; an area registered before keeps its id.</summary>
		long RegisterRedundantArea(string stStart, long nSize);

		bool UnregisterRedundantArea(long id);

		/// <summary>The GVLs and programs whose variables are registered as redundant, in this order.</summary>
		List<Guid> OrderedRegisteredAreas { get; }

		/// <summary>Registers a GVL or program as not redundant; one registered before keeps its id.</summary>
		long RegisterNonRedundantArea(Guid objGuid);

		bool UnregisterNonRedundantArea(Guid objGuid);

		List<Guid> GetLocalGVLs();

		List<Guid> GetGlobalGVLs();

		List<Guid> GetLocalPrograms();

		List<Guid> GetGlobalPrograms();
	}
}
