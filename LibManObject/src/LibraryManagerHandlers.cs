using System;

using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManObject
{
	#region LibraryManagerItemEventHandler

	/// <summary>
	/// Method that handles the <see cref="LibManItemEventArgs" />.
	/// </summary>
    public delegate void LibManItemEventHandler(object sender, LibManItemEventArgs e);
	#endregion LibraryManagerItemEventHandler

	#region LoadLibrariesEventHandler

	/// <summary>
	/// Method that handles the <see cref="LoadLibrariesEventArgs" />.
	/// </summary>
    public delegate void LoadLibrariesEventHandler(object sender, LoadLibrariesEventArgs e);
	#endregion LoadLibrariesEventHandler

	#region ManagedLibraryEventHandler

	/// <summary>
	/// Method that handles the <see cref="ManagedLibraryEventArgs" />.
	/// </summary>
	public delegate void ManagedLibraryEventHandler(object sender, ManagedLibraryEventArgs e);

	#endregion ManagedLibraryEventHandler

	#region LibraryProfileImportOverwriteHandler

	/// <summary>
	/// Delegate for an event triggered when overwriting a library
	/// </summary>
	/// <param name="existingEntry">A library profile entry for the existing entry that is about to be replaced</param>
	/// <param name="newEntry">A library profile entry for the new entry that is about to be imported</param>
	/// <returns>True if the new entry may overwrite the existing entry, False if the existing entry must be kept</returns>
	public delegate bool LibraryProfileImportOverwriteHandler(ILibraryProfileEntry existingEntry, ILibraryProfileEntry newEntry);
	
	#endregion LibraryProfileImportOverwriteHandler

	#region LibraryProfileImportOverwriteHandler2

	/// <summary>
	/// Delegate for an event triggered when overwriting a library
	/// </summary>
	/// <param name="existingEntry">A library profile entry for the existing entry that is about to be replaced</param>
	/// <param name="newEntry">A library profile entry for the new entry that is about to be imported</param>
    /// <param name="defaultResolution">default resolution from options</param>
    /// <returns>True if the new entry may overwrite the existing entry, False if the existing entry must be kept</returns>
    public delegate bool LibraryProfileImportOverwriteHandler2(ILibraryProfileEntry existingEntry, ILibraryProfileEntry newEntry, bool defaultResolution);

    #endregion LibraryProfileImportOverwriteHandler2
}
