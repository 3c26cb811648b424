using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManEditor
{
    /// <summary>
    /// Callback type for the functions that decide which items of the Library Repository are selectable within
    /// a particular dialog. 
    /// </summary>
    /// <param name="managedLibrary">Managed library</param>
    /// <param name="managedLibraryManager">Managed library manager</param>
    /// <param name="bExpertMode">The expert mode (would a managed library manager with expert mode activated return an idential dialog)</param>
	internal delegate bool LibraryBrowserFilterCallback(
		IManagedLibrary managedLibrary,
		IManagedLibraryManager managedLibraryManager,
		bool bExpertMode);

	/// <summary>
	/// Callback type for the functions that determine whether a particular item is selectable according
	/// to a blacklist (restriced list) from a project.
	/// </summary>
	internal delegate bool LibraryBrowserBlacklistCallback(string stDisplayName);
}
