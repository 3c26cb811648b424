using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The library manager's dialogs (the library manager editor, 082, implements them).</summary>
	public interface ILibraryUIServices
	{
		/// <summary>Converts a library of another format through that project converter and installs it; null where the user cancels.</summary>
		IManagedLibrary ConvertAndInstallLibrary(IWin32Window owner, IManagedLibraryRepository repos, string stPath, Guid converterFactoryGuid);

		bool ExportLibrary(IWin32Window owner, IManagedLibrary managedLibrary);

		string SelectLibrary(IWin32Window owner, string stCaption, string stDescription);
	}

	public interface ILibraryUIServices2 : ILibraryUIServices
	{
		IEnumerable<string> DisplayAddLibraryDialog(IWin32Window owner, int nProjectHandle, Guid objectGuid);

		IEnumerable<string> DisplayAddLibraryDialog(IWin32Window owner, string stCaption, string stDescription, bool bShowPlaceholderTab, int nProjectHandle, Guid objectGuid);

		void DisplayDetailsDialog(IWin32Window owner, IManagedLibrary managedLibrary, IManagedLibraryRepository repository, Guid objectGuidToSelect);

		bool DisplayDependenciesDialog(IWin32Window owner, IManagedLibrary managedLibrary);
	}

	public interface ILibraryUIServices3 : ILibraryUIServices2
	{
	}
}
