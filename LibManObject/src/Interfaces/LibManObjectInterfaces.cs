using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The library manager of an application: its list of library references. The versions are
	/// split as their callers cast to them (LibraryLoader, 082, 085, 089); LibManObject implements all.
	/// </summary>
	public interface ILibManObject : IEnumerable, IObject
	{
		int Count { get; }

		ILibManItem this[int nIndex] { get; }

		ILibManItem Find(long nItemId);

		bool Contains(long nItemId);

		bool Contains(ILibManItem item);

		int IndexOf(long nItemId);

		int IndexOf(string stName);

		int IndexOf(ILibManItem item);

		int Add(ILibManItem item);

		void Insert(int nIndex, ILibManItem item);

		void Remove(long nItemId);

		void Remove(ILibManItem item);

		void RemoveAt(int nIndex);

		void Clear();

		/// <summary>The items of this library manager, with those of the libraries they reference when <paramref name="bRecurse"/>.</summary>
		ILibManItem[] GetAllLibraries(bool bRecurse);

		ILibManItem CreateManagedLibManItem(IManagedLibrary managedLibrary);

		ILibManItem CreateUnmanagedLibManItem(string stPath);

		ILibManItem CreateConvertedLibManItem(string stPath, Guid projectConverterFactoryGuid);

		event LibManItemEventHandler ItemAdded;

		event LibManItemEventHandler ItemRemoved;

		event LibManItemEventHandler ItemChanged;

		event LibManItemEventHandler ItemContentChanged;
	}

	public interface ILibManObject2 : ILibManObject
	{
		/// <summary>An item id of -1 makes a new one.</summary>
		ILibManItem CreateManagedLibManItem(string stName, long nItemId);

		ILibManItem CreateUnmanagedLibManItem(string stPath, long nItemId);

		ILibManItem CreateConvertedLibManItem(string stPath, Guid projectConverterFactoryGuid, long nItemId);
	}

	public interface ILibManObject3 : ILibManObject2
	{
		ILibManItem CreatePlaceholderLibManItem(string stPlaceholderName, string stDefaultResolution, long nItemId);
	}

	public interface ILibManObject4 : ILibManObject3
	{
	}

	public interface ILibManObject5 : ILibManObject4
	{
		IPlaceholderRedirection PlaceholderRedirection { get; }
	}

	public interface ILibManObject6 : ILibManObject5
	{
		/// <summary>The items as a tree of nodes: each library with the libraries it references.</summary>
		IEnumerable<ILibManNode> GetLibraryHierarchy();
	}

	public interface ILibManObject7 : ILibManObject6
	{
		IEnumerable<ILibManNode> GetLibraryHierarchyDynamic();

		/// <summary>Each library once, at the shallowest level where it is referenced.</summary>
		IEnumerable<ILibManNode> GetLibraryHierarchyCompact();
	}

	public interface ILibManObject8 : ILibManObject7
	{
		/// <summary>The library references that the application takes over from its pool.</summary>
		IEnumerable<ILibManItem> GetAllInheritedPoolLibraries(bool recurse);

		IEnumerable<ILibManItem> GetAllInheritedPoolPlaceholderLibraries(bool recurse);
	}

	public interface ILibManObject9 : ILibManObject8
	{
		ILibraryResolutionContext CreateResolutionContext();
	}

	/// <summary>A library reference in the library hierarchy, with the library it resolves to.</summary>
	public interface ILibManNode
	{
		/// <summary>The id of the library reference.</summary>
		long Id { get; }

		/// <summary>The installed library, or null where the reference does not resolve.</summary>
		IManagedLibrary ManagedLibrary { get; }
	}

	/// <summary>One library resolution: repeated look-ups of a name within it give the first answer.</summary>
	public interface ILibraryResolutionContext
	{
	}
}
