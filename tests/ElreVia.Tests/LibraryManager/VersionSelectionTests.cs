using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.VersionCompatibilityManager;
using Xunit;

namespace ElreVia.Tests.LibraryManager
{
	/// <summary>
	/// The version selection dialog (Tools > Version selection...) with the library page of 082: it
	/// offers the newer installed versions of the project's libraries and replaces the references on OK.
	/// </summary>
	public class VersionSelectionTests
	{
		/// <summary>
		/// Finds the single sub-object of the application whose type implements ILibManObject. The
		/// names are sorted so that they can be compared with a fixed array.
		/// </summary>
		private static string[] References(string stApp)
		{
			int nHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			Guid libMan = SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, ObjectPaths.Find(stApp)).SubObjectGuids
				.Single(g => typeof(ILibManObject).IsAssignableFrom(SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, g).ObjectType));
			return ((ILibManObject)SystemInstances.ObjectMgr.GetObjectToRead(nHandle, libMan).Object).GetAllLibraries(false).Select(l => l.Name).OrderBy(n => n).ToArray();
		}

		/// <summary>
		/// Each test passes its own application name, which is used both here and in References.
		/// </summary>
		private static void Run(string stApp, DialogResult result, Action<VersionSelectionDialog> check)
		{
			Host.PrimaryProject();
			Host.Batch("object add Application " + stApp);
			Host.Batch("library add \"Standard, 3.5.1.0 (System)\" " + stApp);
			Host.Batch("library add \"Util, 1.0.0.0 (System)\" " + stApp);
			using (VersionSelectionDialog dialog = new VersionSelectionDialog())
			{
				// Show does not block, so the check runs on the open dialog.
				dialog.Show();
				check(dialog);
				// DialogResult is set before Close, which decides whether the choice is applied
				// (OK) or dropped (Cancel).
				dialog.DialogResult = result;
				dialog.Close();
			}
		}

		[Fact]
		public void TheNewestVersionChosenReplacesTheReferenceOnOkAndOnlyLibrariesWithANewerVersionAreOffered()
		{
			Run("VersionApp", DialogResult.OK, dialog =>
			{
				// Takes the dialog's only TreeTableView.
				TreeTableView tree = DeviceEditors.DeviceEditorPages.All<TreeTableView>(dialog).Single();
				string[] rows = tree.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim())).Trim()).ToArray();
				Assert.Contains("Standard, 3.5.1.0 (System) | 3.5.1.0 | 3.5.2.0 |", rows);
				// Util has no newer installed version, so it gets no row.
				Assert.DoesNotContain(rows, r => r.StartsWith("Util"));
				// The returned map is keyed by display name and current version, and gives the
				// version chosen for that row.
				Assert.Equal("3.5.2.0", dialog.SetAllItemsToNewestVersion()["Standard, 3.5.1.0 (System): 3.5.1.0"]);
			});
			Assert.Equal(new[] { "Standard, 3.5.2.0 (System)", "Util, 1.0.0.0 (System)" }, References("VersionApp"));
		}

		[Fact]
		public void CancelKeepsTheReferencesWhateverWasChosen()
		{
			// The newest versions are chosen, but Cancel discards them.
			Run("KeepApp", DialogResult.Cancel, dialog => dialog.SetAllItemsToNewestVersion());
			Assert.Equal(new[] { "Standard, 3.5.1.0 (System)", "Util, 1.0.0.0 (System)" }, References("KeepApp"));
		}
	}
}
