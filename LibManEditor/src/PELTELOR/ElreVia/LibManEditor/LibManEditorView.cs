using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>Makes the editor of the library manager object.</summary>
	[TypeGuid("{3C5E8A21-7F04-4B6D-9E12-A84D6F0B2C57}")]
	public class LibManEditorFactory : IEditorViewFactory
	{
		public string Name => Strings.LibManEditorCaption;

		public string Description => Name;

		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(ILibManObject).IsAssignableFrom(objectType);

		public IEditorView Create() => new LibManEditorView();
	}

	/// <summary>The library manager editor in the window: the control that shows and changes the references.</summary>
	public class LibManEditorView : IEditorView, IEditor, ILibManEditor
	{
		private readonly LibManControl _control = new LibManControl { Dock = DockStyle.Fill };

		public IEditor Editor => this;

		public Control Control => _control;

		public string Caption => Strings.LibManEditorCaption;

		public int ProjectHandle => _control.ProjectHandle;

		public Guid ObjectGuid => _control.ObjectGuid;

		public void SetObject(int nProjectHandle, Guid objectGuid) => _control.Initialize(nProjectHandle, objectGuid);

		public void Reload() => _control.Reload();

		/// <summary>Each change is stored when it is made.</summary>
		public void Save(bool bCommit)
		{
		}
	}
}
