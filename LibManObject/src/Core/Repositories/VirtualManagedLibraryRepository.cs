/*
 * Keeps virtual libraries in an in-memory list and answers the repository interface from it.
 * Installing replaces any entry with the same display name, lookups parse the display name and
 * match title and company, and uninstalling removes the match and raises the uninstalled event.
 * Everything other repositories do on disk is a no-op or a fixed answer here: consistency and
 * availability always succeed, the profile stream is a fresh memory stream for writing and none
 * for reading, and the cache and event handlers do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>A repository of virtual libraries, held in memory for this session.</summary>
	public class VirtualManagedLibraryRepository : AbstractManagedLibraryRepository, IVirtualManagedLibraryRepository, IManagedLibraryRepository6
	{
		private readonly List<VirtualManagedLibrary> _libraries = new List<VirtualManagedLibrary>();
		/// <summary>
		/// Nesting depth of compound operations; never below zero.
		/// </summary>
		private int _nCompoundDepth;

		public VirtualManagedLibraryRepository(string stName)
		{
			Name = stName;
		}

		/// <summary>
		/// There is no folder on disk, so the default is empty.
		/// </summary>
		public override string RootFolder { get; set; } = string.Empty;

		public override string Name { get; set; }

		public bool Enabled { get; set; } = true;

		public override bool Editable => true;

		public IManagedLibrary InstallLibrary(VirtualManagedLibrary library)
		{
			// Display names compare case-insensitively, so "Lib, 1.0 (X)" replaces "lib, 1.0 (x)";
			// no uninstalled event is raised for the entry dropped.
			_libraries.RemoveAll(l => string.Equals(l.DisplayName, library.DisplayName, StringComparison.OrdinalIgnoreCase));
			_libraries.Add(library);
			OnInstalled(new ManagedLibraryEventArgs(library));
			return library;
		}

		public override EConsistencyResult CheckConsistency(out string[] messages)
		{
			messages = new string[0];
			return EConsistencyResult.Consistent;
		}

		internal override void DeleteCache()
		{
		}

		public override int GetLibraryCount() => _libraries.Count;

		/// <summary>
		/// Title and company match case-insensitively. With no version, the newest candidate wins;
		/// with a version, only an equal one matches, else null. Example: with entries 1.0 and 2.1
		/// of the same title and company, a name giving 1.0 returns 1.0, and a name whose version
		/// is null returns 2.1.
		/// </summary>
		public override IManagedLibrary GetLibrary(string stDisplayName)
		{
			Common.ParseDisplayName(stDisplayName, out string stTitle, out IVersion parsed, out string stCompany);
			Version version = parsed?.ToVersion();
			IEnumerable<VirtualManagedLibrary> candidates = _libraries.Where(l => string.Equals(l.Title, stTitle, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(l.Company, stCompany, StringComparison.OrdinalIgnoreCase));
			return version == null ? candidates.OrderByDescending(l => l.Version).FirstOrDefault() : candidates.FirstOrDefault(l => l.Version == version);
		}

		public override IManagedLibrary[] GetAllLibraries() => _libraries.ToArray();

		/// <summary>
		/// The entry is found by display name, not by reference, so an equal library object from
		/// elsewhere removes the stored one; no match throws a not-installed exception.
		/// </summary>
		public override void UninstallLibrary(IManagedLibrary library)
		{
			VirtualManagedLibrary installed = GetLibrary(library.DisplayName) as VirtualManagedLibrary;
			if (installed == null)
				throw new ManagedLibraryNotInstalledException(library.DisplayName);
			_libraries.Remove(installed);
			OnUninstalled(new ManagedLibraryEventArgs(installed));
		}

		/// <summary>
		/// Clears the list without raising uninstalled events.
		/// </summary>
		public override void Destroy() => _libraries.Clear();

		public override bool CheckAvailability(bool bThrowOnFailure) => true;

		public override Stream CreateLibraryProfileStream() => new MemoryStream();

		/// <summary>
		/// There is no stored profile: readers get null, and what is written to the stream from
		/// CreateLibraryProfileStream is not kept.
		/// </summary>
		public override Stream OpenLibraryProfileStream() => null;

		/// <summary>
		/// Quarantine is a plain uninstall here, including its event.
		/// </summary>
		public override void MoveLibraryIntoQuarantine(IManagedLibrary library) => UninstallLibrary(library);

		public override void HandleInstalled(ReliableRepositoryEventArgs e)
		{
		}

		public override void HandleUninstalled(ReliableRepositoryEventArgs e)
		{
		}

		public override void BeginCompoundOperation() => _nCompoundDepth++;

		/// <summary>
		/// Example: Begin, Begin, End leaves depth 1, still in a compound operation; an End at
		/// depth zero keeps it at zero.
		/// </summary>
		public override void EndCompoundOperation() => _nCompoundDepth = Math.Max(0, _nCompoundDepth - 1);

		public override bool IsInCompoundOperation => _nCompoundDepth > 0;

		public override bool OmitUpdateLibraryBrowserCache { get; set; }

		/// <summary>
		/// Only ManagedLibrary instances have a path; any other library gives null.
		/// </summary>
		public override string GetFilePath(IManagedLibrary managedLibrary) => (managedLibrary as ManagedLibrary)?.Path;
	}
}
