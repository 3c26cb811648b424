using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// Remembers the libraries that FindLibrary found (or did not find) under a display name, with
	/// their repositories, so that one resolution gives one answer per name.
	/// </summary>
	internal class LibraryResolutionContext : ILibraryResolutionContext
	{
		private readonly Dictionary<string, KeyValuePair<IManagedLibrary, IManagedLibraryRepository>> _findLibraryResults =
			new Dictionary<string, KeyValuePair<IManagedLibrary, IManagedLibraryRepository>>(StringComparer.OrdinalIgnoreCase);

		internal bool GetFindLibraryResult(string stDisplayName, out IManagedLibrary library, out IManagedLibraryRepository repository)
		{
			KeyValuePair<IManagedLibrary, IManagedLibraryRepository> result;
			bool bFound = _findLibraryResults.TryGetValue(stDisplayName, out result);
			library = result.Key;
			repository = result.Value;
			return bFound;
		}

		internal void PutFindLibraryResult(string stDisplayName, IManagedLibrary library, IManagedLibraryRepository repository)
		{
			_findLibraryResults[stDisplayName] = new KeyValuePair<IManagedLibrary, IManagedLibraryRepository>(library, repository);
		}
	}
}
