/*
 * Lists the installed libraries' display names, each once and sorted, for the user to pick one. On
 * OK the pick comes back as a one-element array, or an empty array when nothing is picked; on
 * cancel the result is null. The dependencies dialog finds the library's repository by its display
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>Chooses one of the installed libraries (the editor's "Add library" list).</summary>
	internal class AddManagedLibraryDialog : LibManInputDialog
	{
		public AddManagedLibraryDialog() : base(Strings.AddLibrary, APEnvironment.ManagedLibraryMgr.GetAllLibraries(false).Select(l => l.DisplayName).Distinct().OrderBy(s => s).ToArray())
		{
		}

		/// <summary>
		/// Only the caption takes effect; null keeps the default title.
		/// </summary>
		public void Initialize(string stCaption, string stDescription, bool bShowPlaceholderTab, int nProjectHandle, Guid objectGuid) => Text = stCaption ?? Text;

		public string[] SelectedLibraries => Choice == null ? new string[0] : new[] { Choice };

		public static IEnumerable<string> CreateAndShowDialog(IWin32Window owner, string stCaption, string stDescription, bool bShowPlaceholderTab, int nProjectHandle, Guid objectGuid)
		{
			using (AddManagedLibraryDialog dialog = new AddManagedLibraryDialog())
			{
				dialog.Initialize(stCaption, stDescription, bShowPlaceholderTab, nProjectHandle, objectGuid);
				// SelectedLibraries builds its array before the dialog is disposed at the end of
				// the using block.
				return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.SelectedLibraries : null;
			}
		}
	}

	internal static class AddManagedLibraryDialog2
	{
		/// <summary>
		/// Uses the default caption, no description and no placeholder tab.
		/// </summary>
		public static IEnumerable<string> CreateAndShowDialog(IWin32Window owner, int nProjectHandle, Guid objectGuid) =>
			AddManagedLibraryDialog.CreateAndShowDialog(owner, Strings.AddLibrary, null, false, nProjectHandle, objectGuid);
	}

	/// <summary>The library's details with its dependencies.</summary>
	internal class ManagedLibraryDependenciesDialog : ManagedLibraryDetailsDialog
	{
		public void Initialize(IManagedLibrary managedLibrary)
		{
			APEnvironment.ManagedLibraryMgr.FindLibrary(managedLibrary.DisplayName, out IManagedLibraryRepository repository);
			Initialize(managedLibrary, repository, Guid.Empty);
		}
	}
}
