/*
 * Two immutable records whose equality compares their identifying values, so duplicates collapse
 * in sets. One is a library that failed to load, with the reason and the application item it came
 * from. The other is a placeholder item whose resolution waits. Each hash code uses a subset of
 * the fields that equality compares, so equal objects always hash alike.
 */
using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A library reference that could not be loaded, and why; equal when all its values are.</summary>
	internal class UnavailableLibrary
	{
		public UnavailableLibrary(string stLibrary, string stReason, int nProjectHandle, Guid objectGuid, long nItemId)
		{
			Library = stLibrary;
			Reason = stReason;
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			ItemId = nItemId;
		}

		public string Library { get; }

		public string Reason { get; }

		public int ProjectHandle { get; }

		public Guid ObjectGuid { get; }

		public long ItemId { get; }

		/// <summary>
		/// Strings compare by value with ==, and two null Library values count as equal.
		/// </summary>
		public override bool Equals(object obj) => obj is UnavailableLibrary other && other.Library == Library && other.Reason == Reason
			&& other.ProjectHandle == ProjectHandle && other.ObjectGuid == ObjectGuid && other.ItemId == ItemId;

		/// <summary>
		/// Reason and ProjectHandle are left out of the hash: equal objects still hash alike, and
		/// unequal ones may collide.
		/// </summary>
		public override int GetHashCode() => (Library ?? string.Empty).GetHashCode() ^ ObjectGuid.GetHashCode() ^ ItemId.GetHashCode();
	}

	/// <summary>A placeholder whose resolution waits until the environment update has accessed the projects.</summary>
	internal class PlaceholderResolutionItem
	{
		/// <summary>
		/// The filter set is stored by reference, not copied.
		/// </summary>
		public PlaceholderResolutionItem(int nHandle, Guid objectGuid, ILibManItem item, System.Collections.Generic.HashSet<string> filter)
		{
			Handle = nHandle;
			ObjectGuid = objectGuid;
			Item = item;
			Filter = filter;
		}

		public int Handle { get; }

		public Guid ObjectGuid { get; }

		public ILibManItem Item { get; }

		public System.Collections.Generic.HashSet<string> Filter { get; }

		/// <summary>
		/// Equality uses the item's Id, not the item instance or the filter, so two entries for the
		/// same item with different filters are equal.
		/// </summary>
		public override bool Equals(object obj) => obj is PlaceholderResolutionItem other && other.Handle == Handle && other.ObjectGuid == ObjectGuid && other.Item.Id == Item.Id;

		public override int GetHashCode() => ObjectGuid.GetHashCode() ^ Item.Id.GetHashCode();
	}
}
