/*
 * Offers the project-information editor for any object whose type implements IProjectInfoObject
 * and creates a new ProjectInfoEditorView on each call. Its localized caption serves as both name
 * and description.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.ProjectInfoEditor
{
	/// <summary>
	/// Makes the editor of the project-information object.
	/// </summary>
	[TypeGuid("{6E0C2B7D-3F41-4A8E-9B5D-2C7A1E4F8D93}")]
	public class ProjectInfoEditorFactory : IEditorViewFactory
	{
		public string Name => APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProjectInfoEditor_Caption");

		public string Description => Name;

		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes)
		{
			// Embedded object types are ignored; any type that implements the interface is
			// accepted.
			return typeof(IProjectInfoObject).IsAssignableFrom(objectType);
		}

		public IEditorView Create()
		{
			return new ProjectInfoEditorView();
		}
	}
}
