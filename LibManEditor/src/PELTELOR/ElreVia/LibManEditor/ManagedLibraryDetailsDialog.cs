using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The details of an installed library: its repository, project information and dependencies, and,
	/// where the library is open as a project, its objects (the one asked for selected).
	/// </summary>
	internal class ManagedLibraryDetailsDialog : Form
	{
		private readonly ListBox _details = new ListBox { Dock = DockStyle.Top, Height = 160, Name = "Details" };
		private readonly ListBox _objects = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", Name = "Objects" };

		public ManagedLibraryDetailsDialog()
		{
			Width = 460;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			Button close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			AcceptButton = CancelButton = close;
			Controls.Add(_objects);
			Controls.Add(_details);
			Controls.Add(close);
		}

		public void Initialize(IManagedLibrary library, IManagedLibraryRepository repository, Guid objectGuidToSelect)
		{
			Text = library.DisplayName;
			_details.Items.Add(string.Format(Strings.LibraryDetailsRepository, repository.Name));
			foreach (string stKey in library.ProjectInfo?.Keys ?? new string[0])
				_details.Items.Add(stKey + ": " + library.ProjectInfo.GetValue(stKey));
			foreach (string stDependency in library.Dependencies ?? new string[0])
				_details.Items.Add(string.Format(Strings.LibraryDetailsDependency, stDependency));
			foreach (IMetaObjectStub mos in LibraryObjects(library))
			{
				_objects.Items.Add(mos);
				if (mos.ObjectGuid == objectGuidToSelect)
					_objects.SelectedItem = mos;
			}
		}

		/// <summary>The objects of the library where it is open as a project (found by its display name), else none.</summary>
		internal static IEnumerable<IMetaObjectStub> LibraryObjects(IManagedLibrary library)
		{
			Core.IProject project = library == null ? null : APEnvironment.Engine.Projects.Projects.FirstOrDefault(p => string.Equals(p.Id, library.DisplayName, StringComparison.OrdinalIgnoreCase));
			return project == null ? Enumerable.Empty<IMetaObjectStub>() : APEnvironment.ObjectMgr.GetAllObjects(project.Handle).Select(guid => APEnvironment.ObjectMgr.GetMetaObjectStub(project.Handle, guid));
		}
	}
}
